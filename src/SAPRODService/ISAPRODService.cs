/*
 * Declares product queries: a paged search filtered by branch, lookups by code or description, a
 * read of three prices and a list of barcodes.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SAPRODService
{
    public interface ISAPRODService
    {
        /// <summary>
        /// Pages with skip only and returns a count, with no success flag or message.
        /// </summary>
        Task<(ObservableCollection<SAPRODEntity> products, int count)> GetAllActiveProductsWithExistenceByCodUbic(int skip, string filter, int branchID);
        ICollection<SAPRODEntity> FindByCodProd(string codProd);
        ICollection<SAPRODEntity> FindByDescrip(string descrip);
        /// <summary>
        /// The three prices come back as separate named tuple elements rather than as a list.
        /// </summary>
        Task<(decimal price1, decimal price2, decimal price3)> GetPricesOfProductByCodProd(string codProd);
        ICollection<string> SearchAllCodBarsByCodProd(string codprod);
    }
}
