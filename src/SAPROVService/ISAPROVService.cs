/*
 * Declares provider operations: a paged filtered search, lookup by code, add and delete, each
 * reporting a success flag and a message.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SAPROVService
{
    public interface ISAPROVService
    {
        /// <summary>
        /// Like the client search, it takes a filter, a balance-only flag and skip/take paging, and
        /// returns the total count.
        /// </summary>
        Task<(ObservableCollection<SAPROVEntity> providers, int count, bool success, string message)> GetAllWithFilterAsync(string filter, bool onlyWithBalance, int skip, int take);
        Task<(SAPROVEntity? provider, bool success, string message)> GetByCodProvAsync(string codProv);
        Task<(bool success, string message)> DeleteAsync(string codProv);
        Task<(bool success, string message)> AddAsync(SAPROVEntity provider);
    }
}
