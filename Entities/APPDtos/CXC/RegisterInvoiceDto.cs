namespace Entities.APPDtos.CXC
{
    /// <summary>
    /// A note against the invoice NroUnico.
    /// </summary>
    public class RegisterInvoiceDto
    {
        public int NroUnico { get; set; }
        public string NumeroD { get; set; } = string.Empty;
        public string? Descrip { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
    }
}
