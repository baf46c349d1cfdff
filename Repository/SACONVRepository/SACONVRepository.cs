/*
 * Finds one covenant by code through the base FindOneAsync helper, passing the message for when
 * none matches.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SACONVRepository
{
    public class SACONVRepository : RepositoryBase, ISACONVRepository
    {
        public SACONVRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(SACONVEntity?, bool, string)> SearchCovenantByCodConv(string codConv)
        {
            return await FindOneAsync<SACONVEntity>(c => c.CodConv == codConv, "Covenant not found");
        }
    }
}
