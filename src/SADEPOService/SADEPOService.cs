/*
 * Serves warehouse lookups by passing each call to the warehouse repository: a paged, filtered
 * list of active warehouses with a count, the active warehouses of one branch, and a single
 * warehouse by code.
 */
using Entities.SAINTEntities;
using Repository.SADEPORepository;
using System.Collections.ObjectModel;

namespace Services.SADEPOService
{
    public class SADEPOService : ISADEPOService
    {
        private readonly ISADEPORepository _sadepoRepository;

        public SADEPOService(ISADEPORepository sadepoRepository)
        {
            _sadepoRepository = sadepoRepository;
        }

        /// <summary>
        /// Carries no status flag or message, only the list and the count the repository gives.
        /// </summary>
        public async Task<(ObservableCollection<SADEPOEntity>, int)> GetAllActiveWarehouses(int skip, string filter)
        {
            return await _sadepoRepository.GetAllActiveWarehouses(skip, filter);
        }

        public async Task<(ObservableCollection<SADEPOEntity>, bool, string)> GetAllActiveWarehousesByBranchID(int branchID)
        {
            return await _sadepoRepository.GetAllActiveWarehousesByBranchID(branchID);
        }


        public async Task<(SADEPOEntity, bool, string)> SearchByCodDepo(string codDepo)
        {
            return await _sadepoRepository.SearchByCodDepo(codDepo);
        }
    }
}
