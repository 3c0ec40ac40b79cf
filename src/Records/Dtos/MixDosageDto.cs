/*
 * Dosage as returned by the server: the CreateUpdateMixDosageDto fields plus a Guid Id from
 * EntityDto and the two time stamps.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MixingPlant.Records.Dtos
{
    [Serializable]
    public class MixDosageDto : EntityDto<Guid>
    {
        public string SrcId { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime LastUpdateTime { get; set; }

        /// <summary>
        /// Piece is typed as a string, not as the Guid Id of a MixPieceDto.
        /// </summary>
        public string Piece { get; set; }
        public string Storage { get; set; }
        public string Material { get; set; }
        public double WatFull { get; set; }
        public double RecAmnt { get; set; }
        public double PlanAmnt { get; set; }
        public double FactAmnt { get; set; }
        public string Flag { get; set; }
    }
}
