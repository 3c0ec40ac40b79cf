/*
 * Input for one dosage line, sent nested in a piece's Dosages list; MixDosageDto has these fields
 * plus an Id and two time stamps.
 */
using System;

namespace Zalvotia.Ics.MixingPlant.Records.Dtos
{
    [Serializable]
    public class CreateUpdateMixDosageDto
    {
        public string SrcId { get; set; }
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
