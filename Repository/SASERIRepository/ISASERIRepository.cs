/*
 * Declares listing a product's serials at a warehouse and adding or removing one serial there.
 */
using Entities.SAINTEntities;

namespace Repository.SASERIRepository
{
    public interface ISASERIRepository
    {
        Task<IEnumerable<SASERIEntity>> GetAllSeialsByCodProdAndCodUbic(string codprod, string codubic);
        Task AddSerial(string codProd, string nroSerial, string codUbic);
        Task RemoveSerial(string codProd, string nroSerial, string codUbic);
    }
}
