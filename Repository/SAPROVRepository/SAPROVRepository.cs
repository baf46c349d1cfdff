/*
 * Provider storage on the base helpers, in the same shape as the client repository: writes pass
 * the staging action, reads pass a filter or query.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAPROVRepository
{
    public class SAPROVRepository : RepositoryBase, ISAPROVRepository
    {
        public SAPROVRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(bool, string)> AddAsync(SAPROVEntity provider)
        {
            return await SaveAsync(db => db.Add(provider));
        }

        public async Task<(bool, string)> DeleteAsync(string codProv)
        {
            // With its type argument and second argument this calls the generic base helper, not
            // this method again.
            return await DeleteAsync<SAPROVEntity>(p => p.CodProv == codProv, "Provider not found");
        }

        public async Task<(ICollection<SAPROVEntity>?, int, bool, string)> GetAllWithFilterAsync(string? filter, bool onlyWithBalance, int skip, int take)
        {
            return await PageWithTotalAsync<SAPROVEntity>(q => q
                .Where(p => string.IsNullOrEmpty(filter) || p.CodProv.Contains(filter) || p.Descrip.Contains(filter))
                .Where(p => !onlyWithBalance || p.Saldo > 0)
                .OrderBy(p => p.CodProv), skip, take);
        }

        public async Task<(SAPROVEntity?, bool, string)> GetByCodProvAsync(string codProv)
        {
            return await FindOneAsync<SAPROVEntity>(p => p.CodProv == codProv, "Provider not found");
        }
    }
}
