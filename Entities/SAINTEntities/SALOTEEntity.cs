/*
 * A row of table SALOTE keyed by CodProd, CodUbic and NroLote together, holding one Cantidad.
 */
namespace Entities.SAINTEntities
{
    public class SALOTEEntity
    {
        public string CodProd { get; set; } = string.Empty;
        public string CodUbic { get; set; } = string.Empty;
        public string NroLote { get; set; } = string.Empty;
        public decimal Cantidad { get; set; }
    }
}
