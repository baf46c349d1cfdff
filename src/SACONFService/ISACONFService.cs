/*
 * Declares configuration reads such as the exchange rate and the system month, plus one setter
 * that returns no value.
 */
using Entities.SAINTEntities;

namespace Services.SACONFService
{
    public interface ISACONFService
    {
        Task<bool> GetOperationTypeAreRequieredValue();
        Task<decimal> GetCurrentExchangedRate();
        Task<short> GetExchangeType();
        Task<string> GetSystemCurrentMonth();
        Task SetSystemCurrentMonth();
        Task<SACONFEntity> GetSACONF();
    }
}
