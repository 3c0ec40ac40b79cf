/*
 * Mix piece as returned by MixPieceAppService.Create: the input's scalar fields plus a Guid Id
 * from EntityDto, DeviceNo and two time stamps. It has no Dosages property, so the typed reply
 * cannot carry the piece's dosages back.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MixingPlant.Records.Dtos
{
    [Serializable]
    public class MixPieceDto : EntityDto<Guid>
    {
        public string DeviceNo { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime LastUpdateTime { get; set; }
        public string SrcId { get; set; }
        public string Product { get; set; }
        public DateTime DatTim { get; set; }
        public string Blend { get; set; }
        public string Serial { get; set; }
        public string BldTim { get; set; }
        public double PieAmnt { get; set; }
        public string Lands { get; set; }
        public string Flag { get; set; }
        public string Note { get; set; }
    }
}
