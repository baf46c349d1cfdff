/*
 * Lists, adds and removes serial rows per product and warehouse, each call in its own context.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SASERIRepository
{
    /// <summary>
    /// A serial is available at a warehouse while its row is there.
    /// </summary>
    public class SASERIRepository : RepositoryBase, ISASERIRepository
    {
        public SASERIRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<IEnumerable<SASERIEntity>> GetAllSeialsByCodProdAndCodUbic(string codprod, string codubic)
        {
            using var db = NewContext();
            // Ordered by serial number, read without tracking.
            return await db.Set<SASERIEntity>().AsNoTracking().Where(s => s.CodProd == codprod && s.CodUbic == codubic).OrderBy(s => s.NroSerial).ToListAsync();
        }

        public async Task AddSerial(string codProd, string nroSerial, string codUbic)
        {
            using var db = NewContext();
            // A new row is staged and saved in the same call, so it exists as soon as the task
            // completes.
            db.Add(new SASERIEntity { CodProd = codProd, NroSerial = nroSerial, CodUbic = codUbic });
            await db.SaveChangesAsync();
        }

        public async Task RemoveSerial(string codProd, string nroSerial, string codUbic)
        {
            using var db = NewContext();
            // One DELETE without loading the row; if no row matches, nothing is removed and no
            // error is raised.
            await db.Set<SASERIEntity>().Where(s => s.CodProd == codProd && s.NroSerial == nroSerial && s.CodUbic == codUbic).ExecuteDeleteAsync();
        }
    }
}
