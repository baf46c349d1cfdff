/*
 * Declares reads of operation types chosen by one digit of their range: a filtered page, one type
 * by code, and the full list for each module.
 */
using Entities.SAINTEntities;

namespace Repository.SAOPERRepository
{
    public interface ISAOPERRepository
    {
        /// <summary>
        /// rangeIndex picks the digit, rangeValue its value.
        /// </summary>
        Task<(ICollection<SAOPEREntity> operations, bool success, string? message)> SearchWithFilter(int rangeIndex, int rangeValue, string filter, int skip);
        Task<(SAOPEREntity? operation, bool success, string message)> GetByCodOper(int rangeIndex, int rangeValue, string codOper);
        Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForSales();
        Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForPurchases();
        Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForTransfers();
        Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForChargeAndDischarge();
    }
}
