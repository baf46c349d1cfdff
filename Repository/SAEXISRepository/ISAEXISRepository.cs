/*
 * Declares stock reads by warehouse and branch, and the change to a warehouse's committed
 * quantity.
 */
using Entities.APPDtos;

namespace Repository.SAEXISRepository
{
    public interface ISAEXISRepository
    {
        Task<(ICollection<SearchWarehouseDto> warehouses, bool success, string? message)> GetAllWarehousesInformationByCodProdAndBranchID(string codProd, int branchID);
        decimal GetCurrentExistence(string codProd, string codUbic);
        Task<decimal> GetCurrentExistenceByBranchID(string codProd, int branchID);
        /// <summary>
        /// amount is added, so a negative value lowers it.
        /// </summary>
        Task ModifyCommittedAmount(string codProd, decimal amount, string codUbic);
    }
}
