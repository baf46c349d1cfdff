/*
 * Declares an asynchronous contract for per-provider document queries, payment and note
 * registration, withholding lookups and reversals, and document detail. Most members return a
 * tuple that carries a success flag and a message beside the data, so callers should check success
 * before using the other elements. The two withholding-number checks are the only synchronous
 * members and return a plain bool.
 */
using Entities.APPDtos.CXC;
using Entities.APPDtos.CXC.DocumentDetailed;

namespace Services.SAACXPService
{
    public interface ISAACXPService
    {
        Task<(ICollection<InvoicesToPayDto> invoices, bool success, string message)> GetInvoicesToPayByCodProv(string codProv);
        Task<(int recordID, bool success, string message)> RegisterAdvancePay(CxCAdvancePayDto advancePayData, string codCta);
        /// <summary>
        /// The payment ID comes back with two nullable numbers, so callers must allow for either
        /// being null.
        /// </summary>
        Task<(int payID, int? numfac, int? numnd, bool success, string message)> RegisterDocumentsPay(CxCPayDto payData, string codCta);
        Task<(int payID, int? numND, bool success, string message)> RegisterDebitNote(CxCPayDto payData);
        Task<(int payID, bool success, string message)> RegisterCreditNote(RegisterInvoiceDto invoice);
        /// <summary>
        /// Takes one string, named codProvs, and returns two separate totals rather than one
        /// combined figure.
        /// </summary>
        Task<(decimal totalAdvancesUSD, decimal totalAdvancesBs, bool success, string message)> GetAdvancesByCodProv(string codProvs);
        Task<(ICollection<AccountStateDto> transactions, bool success, string message)> GetAccountState(string codProv, DateTime dateFrom, DateTime dateTo);
        Task<(ICollection<PendingDocumentsDto> documents, bool success, string message)> GetDocumentsPendingToPay(string codProv);
        /// <summary>
        /// Unlike GetDocumentsPendingToPay, this query is bounded by a date range as well as the
        /// provider code.
        /// </summary>
        Task<(ICollection<PendingDocumentsDto> documents, bool success, string message)> GetAdvancesPendingToTake(string codProv, DateTime dateFrom, DateTime dateTo);
        Task<(ICollection<WithholdingDto> withholdings, bool success, string message)> GetIVAWithholdingsByCodProv(string codProv);
        Task<(ICollection<WithholdingDto> withholdings, bool success, string message)> GetISLRWithholdingsByCodProv(string codProv);
        Task<(bool success, string message)> ReverseIVAWithholding(string numeroR);
        Task<(bool success, string message)>  ReverseISLRWithholding(string numeroR);
        /// <summary>
        /// This lookup is keyed by an integer, not by a provider code like the list queries above.
        /// </summary>
        Task<(DocumentDetailedDto document, bool success, string message)> GetInvoicesDetail(int nrounico);
        /// <summary>
        /// Synchronous and returns only a bool, with no message to explain a false result.
        /// </summary>
        bool VerifyAvailabilityOfTheIVAWithholdingNumber(string number);
        bool VerifyAvailabilityOfTheISLRWithholdingNumber(string number);
        Task<(bool success, string message)> UpdateInvoice(DocumentDetailedDto document);
    }
}
