/*
 * Mix product as returned by MixProductAppService.Create: the same scalar fields as
 * CreateUpdateMixProductDto, plus a Guid Id from EntityDto. It has no Pieces property, so the
 * typed reply holds only the product itself, even if the body also lists pieces.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.MixingPlant.Records.Dtos
{
    [Serializable]
    public class MixProductDto : EntityDto<Guid>
    {
        public string DeviceNo { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime LastUpdateTime { get; set; }
        /// <summary>
        /// SrcId also appears on pieces and dosages. These DTOs link a product, its pieces and
        /// their dosages only through such strings, never through Id.
        /// </summary>
        public string SrcId { get; set; }
        public string ErpId { get; set; }
        public string Mark { get; set; }
        public string Code { get; set; }
        public DateTime DatTim { get; set; }
        public string Attribute { get; set; }
        public string Contract { get; set; }
        public string Customer { get; set; }
        public string ProjName { get; set; }
        public string ProjType { get; set; }
        public string ProjGrade { get; set; }
        public double ProjArea { get; set; }
        public string ProjAdr { get; set; }
        public double Distance { get; set; }
        public string ConsPos { get; set; }
        public string Pour { get; set; }
        public string Variety { get; set; }
        public string BetLev { get; set; }
        public string Filter { get; set; }
        public string Freeze { get; set; }
        public string Lands { get; set; }
        public string Cement { get; set; }
        public string Stone { get; set; }
        public string BnSize { get; set; }
        public string AddLiq { get; set; }
        public string Request { get; set; }
        public double MixLast { get; set; }
        public string Recipe { get; set; }
        public string MorRec { get; set; }
        public double Mete { get; set; }
        public DateTime BegTim { get; set; }
        public DateTime EndTim { get; set; }
        public string Attamper { get; set; }
        public string Flag { get; set; }
        public string Note { get; set; }
        public string Vehicle { get; set; }
        public string Driver { get; set; }
        /// <summary>
        /// If the reply leaves out a DateTime field, the field keeps DateTime.MinValue, because
        /// these fields are not nullable.
        /// </summary>
        public DateTime ProdTimB { get; set; }
        public DateTime ProdTimE { get; set; }
        public double ProdMete { get; set; }
        public double MorMete { get; set; }
        public int PieCnt { get; set; }
        public int TotVehs { get; set; }
        public double TotMete { get; set; }
        public string Qualitor { get; set; }
        public string Acceptor { get; set; }
        public string Operator { get; set; }
    }
}
