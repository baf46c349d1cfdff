/*
 * Gives callers correlative values keyed by a field name, with separate calls for the current
 * value and the next one, each passed straight to the repository and returned as it comes back.
 */
using Repository.SACORRELSISRepository;
using System;
using System.Threading.Tasks;

namespace Services.SACORRELSISService
{
    public class SACORRELSISService : ISACORRELSISService
    {
        private readonly ISACORRELSISRepository _sacorrelsisRepository;

        public SACORRELSISService(ISACORRELSISRepository sacorrelsisRepository)
        {
            _sacorrelsisRepository = sacorrelsisRepository;
        }

        public async Task<string> GetCurrentCorrel(string fieldName)
        {
            return await _sacorrelsisRepository.GetCurrentCorrel(fieldName);
        }

        public async Task<string> GetNextCorrel(string fieldName)
        {
            return await _sacorrelsisRepository.GetNextCorrel(fieldName);
        }
    }
}
