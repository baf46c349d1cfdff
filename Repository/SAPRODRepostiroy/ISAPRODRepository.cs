/*
 * Declares product lookups by code or description, an active page with total, the three prices,
 * and the change to the committed amount.
 */
using Entities.SAINTEntities;

namespace Repository.SAPRODRepostiroy
{
    public interface ISAPRODRepository
    {
        ICollection<SAPRODEntity> FindByCodProd(string codProd);
        ICollection<SAPRODEntity> FindByDescrip(string descrip);
        Task<(ICollection<SAPRODEntity> products, int total)> GetAllActiveProducts(int skip, string? filter);
        Task<(decimal price1, decimal price2, decimal price3)> GetPricesOfProductByCodProd(string codProd);
        Task SumCommittedAmmount(string codProd, decimal amount);
    }
}
