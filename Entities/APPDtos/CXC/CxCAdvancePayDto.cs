/*
 * RegisterAdvancePay writes this data as an ADE row; NewRow copies its fields, and Moneda starts
 * as USD.
 */
namespace Entities.APPDtos.CXC
{
    public class CxCAdvancePayDto
    {
        public string CodProv { get; set; } = string.Empty;
        public string NumeroD { get; set; } = string.Empty;
        public string? Descrip { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
        public string Moneda { get; set; } = "USD";
    }
}
