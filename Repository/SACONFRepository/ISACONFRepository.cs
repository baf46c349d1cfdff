/*
 * Declares reads of configuration values: exchange rate and type, current month, the
 * operation-type requirement, and the whole row.
 */
using Entities.SAINTEntities;

namespace Repository.SACONFRepository
{
    public interface ISACONFRepository
    {
        Task<decimal> GetCurrentExchangedRate();
        Task<short> GetExchangeType();
        Task<string> GetSystemCurrentMonth();
        Task<bool> GetOperationTypeAreRequieredValue();
        Task<SACONFEntity> GetSACONF();
    }
}
