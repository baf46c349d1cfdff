/*
 * A row of table SATAXES keyed by CodTaxs; EsTaxVta and EsTaxCompra are short columns, and
 * Porcentaje and BaseMinima are decimals.
 */
namespace Entities.SAINTEntities
{
    public class SATAXESEntity
    {
        public string CodTaxs { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public short EsTaxVta { get; set; }
        public short EsTaxCompra { get; set; }
        public decimal Porcentaje { get; set; }
        public decimal BaseMinima { get; set; }
    }
}
