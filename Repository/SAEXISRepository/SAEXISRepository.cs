/*
 * Reads product stock per warehouse, listed or summed per branch, each call in its own context,
 * and shifts a warehouse's committed amount with one direct UPDATE.
 */
using Entities.APPDtos;
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAEXISRepository
{
    /// <summary>
    /// Stock of a product per warehouse; a warehouse with no row holds none.
    /// </summary>
    public class SAEXISRepository : RepositoryBase, ISAEXISRepository
    {
        public SAEXISRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(ICollection<SearchWarehouseDto>, bool, string?)> GetAllWarehousesInformationByCodProdAndBranchID(string codProd, int branchID)
        {
            try
            {
                using var db = NewContext();
                // Starting from the branch's warehouses lists every one, even without a stock row.
                return (await db.Set<SADEPOEntity>().Where(d => d.BranchID == branchID).OrderBy(d => d.CodUbic)
                    .Select(d => new SearchWarehouseDto
                    {
                        CodUbic = d.CodUbic,
                        Descrip = d.Descrip,
                        Existen = db.Set<SAEXISEntity>().Where(e => e.CodProd == codProd && e.CodUbic == d.CodUbic).Select(e => e.Existen).FirstOrDefault()
                    }).ToListAsync(), true, null);
            }
            catch (Exception e)
            {
                // Query failures return an empty list, false and the error text instead of
                // throwing.
                return (new List<SearchWarehouseDto>(), false, ErrorMessage(e));
            }
        }

        public decimal GetCurrentExistence(string codProd, string codUbic)
        {
            using var db = NewContext();
            // FirstOrDefault gives 0 when there is no row.
            return db.Set<SAEXISEntity>().Where(e => e.CodProd == codProd && e.CodUbic == codUbic).Select(e => e.Existen).FirstOrDefault();
        }

        public async Task<decimal> GetCurrentExistenceByBranchID(string codProd, int branchID)
        {
            using var db = NewContext();
            // Not run here; it becomes a subquery of the next statement.
            var warehouses = db.Set<SADEPOEntity>().Where(d => d.BranchID == branchID).Select(d => d.CodUbic);
            // Summed in memory, so no rows give 0; stocks of 5 and 7.5 give 12.5.
            return (await db.Set<SAEXISEntity>().Where(e => e.CodProd == codProd && warehouses.Contains(e.CodUbic)).Select(e => e.Existen).ToListAsync()).Sum();
        }

        public async Task ModifyCommittedAmount(string codProd, decimal amount, string codUbic)
        {
            using var db = NewContext();
            // One UPDATE without loading the row: Comprom 4 with amount 2 becomes 6; no matching
            // row changes nothing.
            await db.Set<SAEXISEntity>().Where(e => e.CodProd == codProd && e.CodUbic == codUbic).ExecuteUpdateAsync(s => s.SetProperty(e => e.Comprom, e => e.Comprom + amount));
        }
    }
}
