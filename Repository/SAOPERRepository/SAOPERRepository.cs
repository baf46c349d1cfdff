using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Repository.SAOPERRepository
{
    /// <summary>
    /// An operation type's range (Rango) holds one digit per module: a range asks for the digit
    /// rangeValue at the position rangeIndex, counted from 0. Sales, purchases, transfers and
    /// charges and discharges are the positions 0 to 3 with the digit 1.
    /// </summary>
    public class SAOPERRepository : RepositoryBase, ISAOPERRepository
    {
        public SAOPERRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        private static Expression<Func<SAOPEREntity, bool>> InRange(int rangeIndex, int rangeValue)
        {
            var digit = rangeValue.ToString();
            return o => o.Rango.Substring(rangeIndex, 1) == digit;
        }

        /// <summary>
        /// Up to 11 rows from skip, so that the service, which shows 10, can tell a further page.
        /// </summary>
        public async Task<(ICollection<SAOPEREntity>, bool, string?)> SearchWithFilter(int rangeIndex, int rangeValue, string filter, int skip)
        {
            return await ListAsync<SAOPEREntity>(q => q.Where(InRange(rangeIndex, rangeValue))
                .Where(o => string.IsNullOrEmpty(filter) || o.CodOper.Contains(filter) || o.Descrip.Contains(filter))
                .OrderBy(o => o.CodOper).Skip(skip).Take(11));
        }

        public async Task<(SAOPEREntity?, bool, string)> GetByCodOper(int rangeIndex, int rangeValue, string codOper)
        {
            var digit = rangeValue.ToString();
            return await FindOneAsync<SAOPEREntity>(o => o.CodOper == codOper && o.Rango.Substring(rangeIndex, 1) == digit, "Operation type not found");
        }

        public async Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForSales()
        {
            return await GetCategory(0);
        }

        public async Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForPurchases()
        {
            return await GetCategory(1);
        }

        public async Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForTransfers()
        {
            return await GetCategory(2);
        }

        public async Task<IEnumerable<SAOPEREntity>> GetAllOperationTypesForChargeAndDischarge()
        {
            return await GetCategory(3);
        }

        private async Task<IEnumerable<SAOPEREntity>> GetCategory(int rangeIndex)
        {
            using var db = NewContext();
            return await db.Set<SAOPEREntity>().AsNoTracking().Where(InRange(rangeIndex, 1)).OrderBy(o => o.CodOper).ToListAsync();
        }
    }
}
