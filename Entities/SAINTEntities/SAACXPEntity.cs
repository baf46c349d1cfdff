namespace Entities.SAINTEntities
{
    /// <summary>
    /// A provider's payable. A note, payment or withholding names the document it applies to
    /// (NroUnicoDoc) and its receipt number (NumeroR); Moneda is USD or Bs.
    /// </summary>
    public class SAACXPEntity
    {
        public const string Invoice = "FAC", DebitNote = "ND", CreditNote = "NC", Payment = "PAG", Advance = "ADE", IVAWithholding = "RIVA", ISLRWithholding = "RISLR";
        public int NroUnico { get; set; }
        public string CodProv { get; set; } = string.Empty;
        public string TipoCxP { get; set; } = string.Empty;
        public string NumeroD { get; set; } = string.Empty;
        public string? Descrip { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
        public decimal Saldo { get; set; }
        public string Moneda { get; set; } = "USD";
        public int? NroUnicoDoc { get; set; }
        public string? NumeroR { get; set; }
        public string? CodCta { get; set; }
    }
}
