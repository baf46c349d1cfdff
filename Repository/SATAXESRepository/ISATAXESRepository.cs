/*
 * Declares tax catalog queries: a filtered list and a code lookup, both limited by sales and
 * purchase flags, and a withholding rate for a code and base.
 */
using Entities.SAINTEntities;

namespace Repository.SATAXESRepository
{
    public interface ISATAXESRepository
    {
        Task<(ICollection<SATAXESEntity> taxes, bool success, string message)> GetAllWithFilter(string filter, short esTaxVta, short esTaxCompra);
        Task<(SATAXESEntity? tax, bool success, string message)> GetByCodTaxs(string codTax, short esTaxVta, short esTaxCompra);
        Task<(decimal taxRate, bool success, string message)> GetWithholdingPercentage(string codTax, decimal taxBase);
    }
}
