/*
 * Declares warehouse reads returned as observable collections: a filtered page with total, the
 * active ones of a branch, and one by code.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Repository.SADEPORepository
{
    public interface ISADEPORepository
    {
        Task<(ObservableCollection<SADEPOEntity> warehouses, int total)> GetAllActiveWarehouses(int skip, string filter);
        Task<(ObservableCollection<SADEPOEntity> warehouses, bool success, string message)> GetAllActiveWarehousesByBranchID(int branchID);
        Task<(SADEPOEntity? warehouse, bool success, string message)> SearchByCodDepo(string codDepo);
    }
}
