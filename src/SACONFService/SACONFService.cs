/*
 * Serves configuration values such as the exchange rate, the exchange type and the configuration
 * entity by forwarding each call to the repository, except the system month, which is cached.
 */
using Entities.SAINTEntities;
using Repository.SACONFRepository;

namespace Services.SACONFService
{
    public class SACONFService : ISACONFService
    {
        /// <summary>
        /// Static, so one cached month is shared by every instance and kept for the life of the
        /// process.
        /// </summary>
        private static string _currentMonth { get; set; }

        private readonly ISACONFRepository _repository;

        public SACONFService(ISACONFRepository repository)
        {
            _repository = repository;
        }

        public async Task<decimal> GetCurrentExchangedRate()
        {
            return await _repository.GetCurrentExchangedRate();
        }

        public async Task<short> GetExchangeType()
        {
            return await _repository.GetExchangeType();
        }

        /// <summary>
        /// Reads only the cache and never the repository, so SetSystemCurrentMonth must run first
        /// or the result is null.
        /// </summary>
        public async Task<string> GetSystemCurrentMonth()
        {
            return _currentMonth;
        }

        public async Task SetSystemCurrentMonth()
        {
            // Loads once: after a non-empty value is cached, later calls skip the repository.
            if (string.IsNullOrEmpty(_currentMonth))
            {
                _currentMonth = await _repository.GetSystemCurrentMonth();
            }
        }

        public async Task<bool> GetOperationTypeAreRequieredValue()
        {
            return await _repository.GetOperationTypeAreRequieredValue();
        }

        public async Task<SACONFEntity> GetSACONF()
        {
            return await _repository.GetSACONF();
        }
    }
}
