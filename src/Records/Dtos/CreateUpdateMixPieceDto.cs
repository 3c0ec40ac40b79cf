/*
 * Input for one mix piece, posted alone by MixPieceAppService.Create or nested in a product's
 * Pieces. Unlike MixPieceDto, it has no Id, DeviceNo or time stamps.
 */
using System;
using System.Collections.Generic;

namespace Zalvotia.Ics.MixingPlant.Records.Dtos
{
    [Serializable]
    public class CreateUpdateMixPieceDto
    {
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

        /// <summary>
        /// If this is not set, it is posted as JSON null.
        /// </summary>
        public List<CreateUpdateMixDosageDto> Dosages { get; set; }
    }
}
