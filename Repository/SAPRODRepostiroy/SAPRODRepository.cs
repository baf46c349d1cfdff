/*
 * Reads products without tracking by code, description or active page, reads their three prices,
 * and adds to the committed amount with one direct UPDATE.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAPRODRepostiroy
{
    public class SAPRODRepository : RepositoryBase, ISAPRODRepository
    {
        public SAPRODRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public ICollection<SAPRODEntity> FindByCodProd(string codProd)
        {
            using var db = NewContext();
            // A list, so an unknown code gives an empty one instead of null.
            return db.Set<SAPRODEntity>().AsNoTracking().Where(p => p.CodProd == codProd).ToList();
        }

        public ICollection<SAPRODEntity> FindByDescrip(string descrip)
        {
            using var db = NewContext();
            return db.Set<SAPRODEntity>().AsNoTracking().Where(p => p.Descrip.Contains(descrip)).OrderBy(p => p.CodProd).ToList();
        }

        public async Task<(ICollection<SAPRODEntity>, int)> GetAllActiveProducts(int skip, string? filter)
        {
            return await PageAsync<SAPRODEntity>(q => q
                .Where(p => p.Activo == 1 && (string.IsNullOrEmpty(filter) || p.CodProd.Contains(filter) || p.Descrip.Contains(filter)))
                .OrderBy(p => p.CodProd), skip, 30);
        }

        public async Task<(decimal, decimal, decimal)> GetPricesOfProductByCodProd(string codProd)
        {
            using var db = NewContext();
            // FirstAsync throws for an unknown code rather than returning zero prices.
            var product = await db.Set<SAPRODEntity>().AsNoTracking().FirstAsync(p => p.CodProd == codProd);
            return (product.Precio1, product.Precio2, product.Precio3);
        }

        public async Task SumCommittedAmmount(string codProd, decimal amount)
        {
            using var db = NewContext();
            // Adds to the product's own Comprom only; the per-warehouse amount is changed
            // separately by SAEXISRepository.ModifyCommittedAmount.
            await db.Set<SAPRODEntity>().Where(p => p.CodProd == codProd).ExecuteUpdateAsync(s => s.SetProperty(p => p.Comprom, p => p.Comprom + amount));
        }
    }
}
