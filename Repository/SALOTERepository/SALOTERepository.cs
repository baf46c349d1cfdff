/*
 * Reads a product's batches at a warehouse without tracking and lowers a batch quantity with one
 * direct UPDATE, each in its own context.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SALOTERepository
{
    public class SALOTERepository : RepositoryBase, ISALOTERepository
    {
        public SALOTERepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<IEnumerable<SALOTEEntity>> GetBatchListByCodProdAndCodUbic(string codProd, string codUbic)
        {
            using var db = NewContext();
            // Sorted by batch number; an empty list when there are none.
            return await db.Set<SALOTEEntity>().AsNoTracking().Where(l => l.CodProd == codProd && l.CodUbic == codUbic).OrderBy(l => l.NroLote).ToListAsync();
        }

        public async Task<SALOTEEntity?> FindBatchByNroLoteAndCodUbic(string codProd, string codUbic, string nroLote)
        {
            using var db = NewContext();
            // Null when the product has no such batch at that warehouse.
            return await db.Set<SALOTEEntity>().AsNoTracking().FirstOrDefaultAsync(l => l.CodProd == codProd && l.CodUbic == codUbic && l.NroLote == nroLote);
        }

        public async Task DischargeBranchsExistence(string codProd, decimal amount, string codUbic, string? nroLote)
        {
            using var db = NewContext();
            // Cantidad drops by amount in the database without loading the row: 10 less 3 leaves
            // 7, and no match changes nothing.
            await db.Set<SALOTEEntity>().Where(l => l.CodProd == codProd && l.CodUbic == codUbic && l.NroLote == nroLote).ExecuteUpdateAsync(s => s.SetProperty(l => l.Cantidad, l => l.Cantidad - amount));
        }
    }
}
