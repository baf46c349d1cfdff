/*
 * Declares stock queries by product code, scoped either to a branch ID or to a single location
 * code.
 */
using Entities.APPDtos;

namespace Services.SAEXISService
{
    public interface ISAEXISService
    {
        Task<(ICollection<SearchWarehouseDto> warehouses, bool success, string message)> GetAllWarehousesInformationByCodProdAndBranchID(string codProd, int branchID);
        Task<decimal> GetCurrentExistenceByBranchID(string codProd, int branchID);
        /// <summary>
        /// Synchronous and keyed by codUbic rather than a branch ID.
        /// </summary>
        decimal GetCurrentExistence(string codProd, string codUbic);
    }
}
