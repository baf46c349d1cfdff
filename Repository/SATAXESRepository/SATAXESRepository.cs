/*
 * Queries the tax catalog through the base helpers. The list and the code lookup apply the same
 * flag rule for sales and purchases. The withholding rate looks a tax up by code alone and
 * compares the given base with its minimum base.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SATAXESRepository
{
    /// <summary>
    /// A flag of 1 selects the taxes marked for that side (sales, purchases); 0 leaves it open.
    /// </summary>
    public class SATAXESRepository : RepositoryBase, ISATAXESRepository
    {
        public SATAXESRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(ICollection<SATAXESEntity>, bool, string)> GetAllWithFilter(string filter, short esTaxVta, short esTaxCompra)
        {
            return await ListAsync<SATAXESEntity>(q => q
                .Where(t => string.IsNullOrEmpty(filter) || t.CodTaxs.Contains(filter) || t.Descrip.Contains(filter))
                .Where(t => (esTaxVta != 1 || t.EsTaxVta == 1) && (esTaxCompra != 1 || t.EsTaxCompra == 1))
                .OrderBy(t => t.CodTaxs));
        }

        public async Task<(SATAXESEntity?, bool, string)> GetByCodTaxs(string codTax, short esTaxVta, short esTaxCompra)
        {
            return await FindOneAsync<SATAXESEntity>(t => t.CodTaxs == codTax && (esTaxVta != 1 || t.EsTaxVta == 1) && (esTaxCompra != 1 || t.EsTaxCompra == 1), "Tax not found");
        }

        /// <summary>
        /// The tax's rate when the base reaches its minimum base, else 0.
        /// </summary>
        public async Task<(decimal, bool, string)> GetWithholdingPercentage(string codTax, decimal taxBase)
        {
            // This lookup ignores the sales and purchase flags.
            var (tax, success, message) = await FindOneAsync<SATAXESEntity>(t => t.CodTaxs == codTax, "Tax not found");
            // Example: BaseMinima 100 and Porcentaje 2 give 0 for a base of 99.99 and 2 for 100. A
            // missing tax gives 0 with the failure flag and message.
            return (tax is not null && taxBase >= tax.BaseMinima ? tax.Porcentaje : 0, success, message);
        }
    }
}
