/*
 * Declares a query that lists serials by product and location code.
 */
using Entities.SAINTEntities;

namespace Services.SASERIService
{
    public interface ISASERIService
    {
        Task<IEnumerable<SASERIEntity>> GetAllSeialsByCodProdAndCodUbic(string codprod, string codubic);

    }
}
