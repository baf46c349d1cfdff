/*
 * Reads one stored OrderByField value by CodInst from a short-lived context.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAINSTARepository
{
    public class SAINSTARepository : RepositoryBase, ISAINSTARepository
    {
        public SAINSTARepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<string> GetORDERBYFIELDByCodInst(int codInst)
        {
            using var db = NewContext();
            // FirstAsync throws when no row has that CodInst, so callers get no empty default.
            return await db.Set<SAINSTAEntity>().Where(i => i.CodInst == codInst).Select(i => i.OrderByField).FirstAsync();
        }
    }
}
