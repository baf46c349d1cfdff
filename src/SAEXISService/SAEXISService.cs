/*
 * Answers stock existence questions for a product by forwarding to the existence repository:
 * per-warehouse details within a branch, the amount at one location, and the amount across a
 * branch. Only the single-location query is synchronous.
 */
using Repository.SAEXISRepository;

namespace Services.SAEXISService
{
    public class SAEXISService : ISAEXISService
    {
        private readonly ISAEXISRepository _saexisRepository;

        public SAEXISService(ISAEXISRepository saexisRepository)
        {
            _saexisRepository = saexisRepository;
        }

        public async Task<(ICollection<Entities.APPDtos.SearchWarehouseDto>, bool, string?)> GetAllWarehousesInformationByCodProdAndBranchID(string codProd, int branchID)
        {
            return await _saexisRepository.GetAllWarehousesInformationByCodProdAndBranchID(codProd, branchID);
        }

        /// <summary>
        /// Blocks the caller until the repository answers.
        /// </summary>
        public decimal GetCurrentExistence(string codProd, string codUbic)
        {
            return _saexisRepository.GetCurrentExistence(codProd, codUbic);
        }

        public async Task<decimal> GetCurrentExistenceByBranchID(string codProd, int branchID)
        {
            return await _saexisRepository.GetCurrentExistenceByBranchID(codProd, branchID);
        }
    }
}
