/*
 * Lists a product's barcodes, sorted, from a short-lived context.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SACODBARRepository
{
    public class SACODBARRepository : RepositoryBase, ISACODBARRepository
    {
        public SACODBARRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public ICollection<string> SearchAllCodBarsByCodProd(string codprod)
        {
            using var db = NewContext();
            // ToList runs the query before disposal; an unknown product gives an empty list.
            return db.Set<SACODBAREntity>().Where(b => b.CodProd == codprod).OrderBy(b => b.CodBar).Select(b => b.CodBar).ToList();
        }
    }
}
