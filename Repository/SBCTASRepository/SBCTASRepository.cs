/*
 * Reads bank accounts through the base helpers. It finds one by exact code, optionally requiring a
 * bank flag value, or lists accounts whose code or description contains the filter, in code order.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SBCTASRepository
{
    public class SBCTASRepository : RepositoryBase, ISBCTASRepository
    {
        public SBCTASRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(SBCTASEntity?, bool, string)> SearchBankAccountByCodCta(string codCta, short? isBank)
        {
            // A null isBank accepts either kind; otherwise EsBanco must equal it. So an account
            // with EsBanco 0 is found with null but not with 1.
            return await FindOneAsync<SBCTASEntity>(c => c.CodCta == codCta && (isBank == null || c.EsBanco == isBank), "Bank account not found");
        }

        /// <summary>
        /// Up to 11 rows from skip, so that the service, which shows 10, can tell a further page.
        /// </summary>
        public async Task<(ICollection<SBCTASEntity>, bool, string?)> SearchBankAccountsByFilter(string filter, int skip, int? type)
        {
            return await ListAsync<SBCTASEntity>(q => q
                .Where(c => string.IsNullOrEmpty(filter) || c.CodCta.Contains(filter) || c.Descrip.Contains(filter))
                .Where(c => type == null || c.EsBanco == type)
                .OrderBy(c => c.CodCta).Skip(skip).Take(11));
        }
    }
}
