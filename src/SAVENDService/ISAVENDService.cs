/*
 * Declares seller queries: a paged filtered search and a lookup by code that returns a nullable
 * result.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SAVENDService
{
    public interface ISAVENDService
    {
        Task<(ObservableCollection<SAVENDEntity> sellers, int count, bool success, string message)> GetAllSellersWithFilterAsync(string filter, int skip);
        /// <summary>
        /// Returns null in the seller element when nothing is found.
        /// </summary>
        Task<(SAVENDEntity? seller, bool success, string message)> GetSellerByCodVend(string codVend);
    }
}
