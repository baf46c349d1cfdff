namespace Entities.APPDtos.CXC
{
    /// <summary>
    /// A payables row; in the account state, Saldo is the balance after it.
    /// </summary>
    public class AccountStateDto
    {
        public int NroUnico { get; set; }
        public string TipoCxP { get; set; } = string.Empty;
        public string NumeroD { get; set; } = string.Empty;
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
        public decimal Saldo { get; set; }
    }
}
