/*
 * Declares bank-account queries: a paged filtered search and a lookup by code that returns a
 * nullable result.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SBCTASService
{
    public interface ISBCTASService
    {
        Task<(ObservableCollection<SBCTASEntity> bankaccounts, int count, bool success, string message)> SearchBankAccountsByFilter(string filter, int skip, int? type);
        /// <summary>
        /// isBank is nullable, so the lookup can also be made without it.
        /// </summary>
        Task<(SBCTASEntity? bankaccount, bool success, string message)> SearchBankAccountByCodCta(string codCta, short? isBank);
    }
}
