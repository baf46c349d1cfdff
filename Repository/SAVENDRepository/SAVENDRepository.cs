/*
 * Reads sellers through the base helpers. It pages those whose code or description contains the
 * filter, in code order, or finds one by exact code.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAVENDRepository
{
    public class SAVENDRepository : RepositoryBase, ISAVENDRepository
    {
        public SAVENDRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(ICollection<SAVENDEntity>?, int, bool, string)> GetAllSellersWithFilterAsync(string filter, int skip)
        {
            return await PageWithTotalAsync<SAVENDEntity>(q => q
                .Where(v => string.IsNullOrEmpty(filter) || v.CodVend.Contains(filter) || v.Descrip.Contains(filter))
                .OrderBy(v => v.CodVend), skip, 30);
        }

        public async Task<(SAVENDEntity?, bool, string)> GetSellerByCodVend(string codVend)
        {
            return await FindOneAsync<SAVENDEntity>(v => v.CodVend == codVend, "Seller not found");
        }
    }
}
