/*
 * The payables operations that SAACXPRepository offers for one provider's rows. Reads return
 * documents with an open balance, withholdings, an account statement or one document's detail.
 * Writes register advances, payments, debit and credit notes, reverse withholdings and edit a
 * document, and all report success and a message in place of an exception.
 */
using Entities.APPDtos.CXC;
using Entities.APPDtos.CXC.DocumentDetailed;

namespace Repository.SAACXPRepository
{
    public interface ISAACXPRepository
    {
        Task<(ICollection<InvoicesToPayDto> invoices, bool success, string message)> GetInvoicesToPayByCodProv(string codProv);
        Task<(int recordID, bool success, string message)> RegisterAdvancePay(CxCAdvancePayDto advancePayData, string codCta);
        /// <summary>
        /// numfac or numnd is the number of an exchange-difference invoice or debit note, and is
        /// null when none is written.
        /// </summary>
        Task<(int payID, int? numfac, int? numnd, bool success, string message)> RegisterDocumentsPay(CxCPayDto payData, string codCta);
        Task<(int payID, int? numND, bool success, string message)> RegisterDebitNote(CxCPayDto payData);
        Task<(int payID, bool success, string message)> RegisterCreditNote(RegisterInvoiceDto invoice);
        /// <summary>
        /// The sums cover only advances whose Saldo is above zero.
        /// </summary>
        Task<(decimal totalAdvancesUSD, decimal totalAdvancesBs, bool success, string message)> GetAdvancesByCodProv(string codProv);
        Task<(ICollection<AccountStateDto> transactions, bool success, string message)> GetAccountState(string codProv, DateTime dateFrom, DateTime dateTo);
        Task<(ICollection<PendingDocumentsDto> documents, bool success, string message)> GetDocumentsPendingToPay(string codProv);
        Task<(ICollection<PendingDocumentsDto> documents, bool success, string message)> GetAdvancesPendingToTake(string codProv, DateTime dateFrom, DateTime dateTo);
        Task<(ICollection<WithholdingDto> withholdings, bool success, string message)> GetIVAWithholdingsByCodProv(string codProv);
        Task<(ICollection<WithholdingDto> withholdings, bool success, string message)> GetISLRWithholdingsByCodProv(string codProv);
        Task<(bool success, string message)> ReverseIVAWithholding(string numeroR);
        Task<(bool success, string message)> ReverseISLRWithholding(string numeroR);
        Task<(DocumentDetailedDto? document, bool success, string message)> GetInvoicesDetail(int nrounico);
        /// <summary>
        /// Synchronous; returns true when no withholding of that type has the number yet.
        /// </summary>
        bool VerifyAvailabilityOfTheIVAWithholdingNumber(string number);
        bool VerifyAvailabilityOfTheISLRWithholdingNumber(string number);
        Task<(bool success, string message)> UpdateInvoice(DocumentDetailedDto document);
    }
}
