/*
 * Declares operation-type queries: a paged filtered search and a lookup by code, both bounded by a
 * range index and value, plus fixed lists for sales, transfers, purchases, and charge and
 * discharge.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SAOPERService
{
    public interface ISAOPERService
    {
        /// <summary>
        /// rangeIndex and rangeValue are passed with the filter, and skip pages the result, with
        /// the total count returned beside the page.
        /// </summary>
        Task<(ObservableCollection<SAOPEREntity> operations, int count, bool success, string message)> SearchWithFilter(
            int rangeIndex,
            int rangeValue,
            string filter,
            int skip
            );

        /// <summary>
        /// Takes the same range arguments as SearchWithFilter, so a lookup by code is bounded the
        /// same way as the search.
        /// </summary>
        Task<(SAOPEREntity operation, bool success, string message)> GetByCodOper(
            int rangeIndex,
            int rangeValue,
            string codOper
            );

        /// <summary>
        /// These four list queries take no arguments and differ only in the category they return.
        /// </summary>
        Task<(IEnumerable<SAOPEREntity> operations, bool success, string message)> GetAllOperationTypesForSales();
        Task<(IEnumerable<SAOPEREntity> operations, bool success, string message)> GetAllOperationTypesForTransfers();
        Task<(IEnumerable<SAOPEREntity> operations, bool success, string message)> GetAllOperationTypesForPurchases();
        Task<(IEnumerable<SAOPEREntity> operations, bool success, string message)> GetAllOperationTypesForChargeAndDischarge();
    }
}
