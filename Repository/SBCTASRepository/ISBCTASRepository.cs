/*
 * Declares bank account queries: one by code with an optional bank flag, and a filtered page.
 */
using Entities.SAINTEntities;

namespace Repository.SBCTASRepository
{
    public interface ISBCTASRepository
    {
        Task<(SBCTASEntity? bankAccount, bool success, string message)> SearchBankAccountByCodCta(string codCta, short? isBank);
        Task<(ICollection<SBCTASEntity> bankAccounts, bool success, string? message)> SearchBankAccountsByFilter(string filter, int skip, int? type);
    }
}
