namespace Entities.APPDtos.CXC
{
    /// <summary>
    /// In pay data, Abono is the amount paid on the document or taken from the advance.
    /// </summary>
    public class PendingDocumentsDto : InvoicesToPayDto
    {
        public decimal Abono { get; set; }
        public WithholdingDto? RetencionIVA { get; set; }
        public WithholdingDto? RetencionISLR { get; set; }
    }
}
