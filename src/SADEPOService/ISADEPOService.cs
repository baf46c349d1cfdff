/*
 * Declares warehouse queries: a paged filtered search, a list filtered by branch ID, and a lookup
 * by code.
 */
using Entities.APPDtos;
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SADEPOService
{
    public interface ISADEPOService
    {
        /// <summary>
        /// Takes skip with no take argument, and returns only the page and a count, with no success
        /// flag or message.
        /// </summary>
        Task<(ObservableCollection<SADEPOEntity> warehouses, int count)> GetAllActiveWarehouses(int skip, string filter);
        Task<(ObservableCollection<SADEPOEntity> warehouses, bool success, string message)> GetAllActiveWarehousesByBranchID(int branchID);
        Task<(SADEPOEntity warehouse, bool success, string message)> SearchByCodDepo(string codDepo);

    }
}
