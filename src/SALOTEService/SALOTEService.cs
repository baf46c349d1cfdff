/*
 * Serves lot lookups for a product at a location by forwarding to the lot repository: one lot by
 * its number, or the list of lots of the product at that location.
 */
using Entities.SAINTEntities;
using Repository.SALOTERepository;

namespace Services.SALOTEService
{
    public class SALOTEService : ISALOTEService
    {
        private readonly ISALOTERepository _saloteRepository;

        public SALOTEService(ISALOTERepository saloteRepository)
        {
            _saloteRepository = saloteRepository;
        }

        /// <summary>
        /// Arguments go in the order product, location, lot number, which differs from the order in
        /// the method name.
        /// </summary>
        public async Task<SALOTEEntity> FindBatchByNroLoteAndCodUbic(string codProd, string codUbic, string nroLote)
        {
            return await _saloteRepository.FindBatchByNroLoteAndCodUbic(codProd, codUbic, nroLote);
        }

        public async Task<IEnumerable<SALOTEEntity>> GetBatchListByCodProdAndCodUbic(string codProd, string codUbic)
        {
            return await _saloteRepository.GetBatchListByCodProdAndCodUbic(codProd, codUbic);
        }
    }
}
