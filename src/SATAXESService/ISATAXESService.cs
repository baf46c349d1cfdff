/*
 * Declares tax queries and a withholding-percentage calculation, each reporting a success flag and
 * a message.
 */
using Entities.SAINTEntities;

namespace Services.SATAXESService
{
    public interface ISATAXESService
    {
        /// <summary>
        /// The two short values select between sales taxes and purchase taxes.
        /// </summary>
        Task<(ICollection<SATAXESEntity> taxes, bool success, string message)> GetAllWithFilter(string filter, short esTaxVta, short esTaxCompra);
        Task<(SATAXESEntity? tax, bool success, string message)> GetByCodTaxs(string codTax, short esTaxVta, short esTaxCompra);
        /// <summary>
        /// Takes a tax base together with the code, so the rate returned can depend on the amount.
        /// </summary>
        Task<(decimal taxRate, bool success, string message)> GetWithholdingPercentage(string codTax, decimal taxBase);
    }
}
