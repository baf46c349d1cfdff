/*
 * Reads payment instruments through the base helpers. It finds one by exact code, or lists those
 * whose code or description contains the filter, optionally narrowed by type and ordered by code.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SATARJRepository
{
    public class SATARJRepository : RepositoryBase, ISATARJRepository
    {
        public SATARJRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(SATARJEntity?, bool, string)> SearchPaymentInstrumentByCodTarj(string codTarj)
        {
            // A code with no row fails with the given not-found message.
            return await FindOneAsync<SATARJEntity>(t => t.CodTarj == codTarj, "Payment instrument not found");
        }

        /// <summary>
        /// Up to 11 rows from skip, so that the service, which shows 10, can tell a further page.
        /// </summary>
        public async Task<(ICollection<SATARJEntity>, bool, string?)> SearchPaymentInstrumentsByFilter(string filter, int skip, int? type)
        {
            return await ListAsync<SATARJEntity>(q => q
                .Where(t => string.IsNullOrEmpty(filter) || t.CodTarj.Contains(filter) || t.Descrip.Contains(filter))
                .Where(t => type == null || t.Tipo == type)
                .OrderBy(t => t.CodTarj).Skip(skip).Take(11));
        }
    }
}
