/*
 * Declares seller queries: a filtered page together with the total match count, and a lookup by
 * exact code.
 */
using Entities.SAINTEntities;

namespace Repository.SAVENDRepository
{
    public interface ISAVENDRepository
    {
        Task<(ICollection<SAVENDEntity>? sellers, int total, bool success, string message)> GetAllSellersWithFilterAsync(string filter, int skip);
        Task<(SAVENDEntity? seller, bool success, string message)> GetSellerByCodVend(string codVend);
    }
}
