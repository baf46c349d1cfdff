/*
 * Passes serial-number lookups for a product code and a location code straight to the serial
 * repository and returns its result unchanged.
 */
using Entities.SAINTEntities;
using Repository.SASERIRepository;

namespace Services.SASERIService
{
    public class SASERIService : ISASERIService
    {
        private readonly ISASERIRepository _saseriRepository;

        public SASERIService(ISASERIRepository saseriRepository)
        {
            _saseriRepository = saseriRepository;
        }

        public async Task<IEnumerable<SASERIEntity>> GetAllSeialsByCodProdAndCodUbic(string codprod, string codubic)
        {
            return await _saseriRepository.GetAllSeialsByCodProdAndCodUbic(codprod, codubic);
        }
    }
}
