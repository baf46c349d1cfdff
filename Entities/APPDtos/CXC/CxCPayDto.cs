namespace Entities.APPDtos.CXC
{
    /// <summary>
    /// A payment of pending documents, with the advances it takes; an exchange difference is
    /// written as a debit note, or as an invoice when DiferenciaComoFactura says so.
    /// </summary>
    public class CxCPayDto : CxCAdvancePayDto
    {
        public List<PendingDocumentsDto> Documents { get; set; } = new();
        public List<PendingDocumentsDto> Advances { get; set; } = new();
        public decimal DiferenciaCambiaria { get; set; }
        public bool DiferenciaComoFactura { get; set; }
    }
}
