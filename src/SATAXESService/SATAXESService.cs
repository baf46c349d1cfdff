/*
 * Forwards tax queries to the tax repository: a filtered list and a single tax by code, both
 * narrowed by the sales and purchase flags, and the withholding percentage for a tax code at a
 * given base amount.
 */
using Entities.SAINTEntities;
using Repository.SATAXESRepository;

namespace Services.SATAXESService
{
    public class SATAXESService : ISATAXESService
    {
        private readonly ISATAXESRepository _sataxesRepository;

        public SATAXESService(ISATAXESRepository sataxesRepository) 
        {
            _sataxesRepository = sataxesRepository;
        }

        public async Task<(ICollection<SATAXESEntity>, bool, string)> GetAllWithFilter(string filter, short esTaxVta, short esTaxCompra)
        {
            return await _sataxesRepository.GetAllWithFilter(filter, esTaxVta, esTaxCompra);
        }

        public async Task<(SATAXESEntity, bool, string)> GetByCodTaxs(string codTax, short esTaxVta, short esTaxCompra)
        {
            return await _sataxesRepository.GetByCodTaxs(codTax, esTaxVta, esTaxCompra);
        }

        /// <summary>
        /// The percentage comes back together with the repository's success flag and message,
        /// unchanged.
        /// </summary>
        public async Task<(decimal, bool, string)> GetWithholdingPercentage(string codTax, decimal taxBase)
        {
            return await _sataxesRepository.GetWithholdingPercentage(codTax, taxBase);
        }
    }
}
