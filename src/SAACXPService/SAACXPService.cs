/*
 * Callers reach accounts payable through this class: it forwards each call to the injected
 * repository and returns its result unchanged. Payments, advances, notes, withholdings and invoice
 * edits are all written in the repository, so this layer adds no checks or mapping. Results keep
 * the repository's tuples of data, success flag and message. The two withholding number checks run
 * synchronously, while the other calls are awaited.
 */
using Entities.APPDtos.CXC;
using Entities.APPDtos.CXC.DocumentDetailed;
using Repository.SAACXPRepository;

namespace Services.SAACXPService
{
    /// <summary>
    /// Pass-through to the accounts payable repository.
    /// </summary>
    public class SAACXPService : ISAACXPService
    {
        /// <summary>
        /// Set once by the constructor; every method relies on it.
        /// </summary>
        private readonly ISAACXPRepository _saacxpRepository;

        public SAACXPService(ISAACXPRepository saacxpRepository)
        {
            _saacxpRepository = saacxpRepository;
        }

        public async Task<(ICollection<InvoicesToPayDto>, bool, string)> GetInvoicesToPayByCodProv(string codProv)
        {
            return await _saacxpRepository.GetInvoicesToPayByCodProv(codProv);
        }

        /// <summary>
        /// codCta names the bank account the advance is drawn on; an unknown account code makes the
        /// call fail.
        /// </summary>
        public async Task<(int, bool, string)> RegisterAdvancePay(CxCAdvancePayDto advancePayData, string codCta)
        {
            return await _saacxpRepository.RegisterAdvancePay(advancePayData, codCta);
        }

        /// <summary>
        /// The first value is the payment's NroUnico. The nullable values are the numbers of any
        /// invoice or debit note created; an exchange difference of 5 creates debit note 1 and no
        /// invoice.
        /// </summary>
        public async Task<(int, int?, int?, bool, string)> RegisterDocumentsPay(CxCPayDto payData, string codCta)
        {
            return await _saacxpRepository.RegisterDocumentsPay(payData, codCta);
        }

        /// <summary>
        /// The second value is the new debit note's number.
        /// </summary>
        public async Task<(int, int?, bool, string)> RegisterDebitNote(CxCPayDto payData)
        {
            return await _saacxpRepository.RegisterDebitNote(payData);
        }

        /// <summary>
        /// Applies the note to the invoice with the given NroUnico, lowering its balance; 30 on 100
        /// leaves 70.
        /// </summary>
        public async Task<(int, bool, string)> RegisterCreditNote(RegisterInvoiceDto invoice)
        {
            return await _saacxpRepository.RegisterCreditNote(invoice);
        }

        /// <summary>
        /// Returns two advance totals; the first is 40 after an advance of 40 and drops to 0 once
        /// it is applied in a payment.
        /// </summary>
        public async Task<(decimal, decimal, bool, string)> GetAdvancesByCodProv(string codProvs)
        {
            return await _saacxpRepository.GetAdvancesByCodProv(codProvs);
        }

        public async Task<(ICollection<AccountStateDto>, bool, string)> GetAccountState(string codProv, DateTime dateFrom, DateTime dateTo)
        {
            return await _saacxpRepository.GetAccountState(codProv, dateFrom, dateTo);
        }

        public async Task<(ICollection<PendingDocumentsDto>, bool, string)> GetDocumentsPendingToPay(string codProv)
        {
            return await _saacxpRepository.GetDocumentsPendingToPay(codProv);
        }

        public async Task<(ICollection<PendingDocumentsDto>, bool, string)> GetAdvancesPendingToTake(string codProv, DateTime dateFrom, DateTime dateTo)
        {
            return await _saacxpRepository.GetAdvancesPendingToTake(codProv, dateFrom, dateTo);
        }

        public async Task<(ICollection<WithholdingDto>, bool, string)> GetIVAWithholdingsByCodProv(string codProv)
        {
            return await _saacxpRepository.GetIVAWithholdingsByCodProv(codProv);
        }

        public async Task<(ICollection<WithholdingDto>, bool, string)> GetISLRWithholdingsByCodProv(string codProv)
        {
            return await _saacxpRepository.GetISLRWithholdingsByCodProv(codProv);
        }

        /// <summary>
        /// Reversing returns the withheld amount to the invoice's balance; reversing the same
        /// number again fails.
        /// </summary>
        public async Task<(bool, string)> ReverseIVAWithholding(string numeroR)
        {
            return await _saacxpRepository.ReverseIVAWithholding(numeroR);
        }

        public async Task<(bool, string)> ReverseISLRWithholding(string numeroR)
        {
            return await _saacxpRepository.ReverseISLRWithholding(numeroR);
        }

        public async Task<(DocumentDetailedDto, bool, string)> GetInvoicesDetail(int nrounico)
        {
            return await _saacxpRepository.GetInvoicesDetail(nrounico);
        }

        /// <summary>
        /// False once the number has been used for an IVA withholding; ISLR numbers are checked
        /// separately.
        /// </summary>
        public bool VerifyAvailabilityOfTheIVAWithholdingNumber(string number)
        {
            return _saacxpRepository.VerifyAvailabilityOfTheIVAWithholdingNumber(number);
        }

        public bool VerifyAvailabilityOfTheISLRWithholdingNumber(string number)
        {
            return _saacxpRepository.VerifyAvailabilityOfTheISLRWithholdingNumber(number);
        }

        /// <summary>
        /// Saves an edited detail, such as a new NumeroD, back to the invoice.
        /// </summary>
        public async Task<(bool, string)> UpdateInvoice(DocumentDetailedDto document)
        {
            return await _saacxpRepository.UpdateInvoice(document);
        }
    }
}
