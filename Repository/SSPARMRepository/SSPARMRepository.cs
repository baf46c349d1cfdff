/*
 * Reads one parameter row by its key values in a short-lived context.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SSPARMRepository
{
    public class SSPARMRepository : RepositoryBase, ISSPARMRepository
    {
        public SSPARMRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<SSPARMEntity?> GetParmByParameters(string codUsua, int modulo, int parametro)
        {
            using var db = NewContext();
            // FindAsync takes key values in the model's key order; a missing row gives null.
            return await db.Set<SSPARMEntity>().FindAsync(codUsua, modulo, parametro);
        }
    }
}
