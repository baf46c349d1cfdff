/*
 * Serves product lookups by delegating to the product and barcode repositories. It also builds a
 * page of active products whose stock figure is filled per branch from the existence repository.
 * Search, price and barcode calls pass straight through; only the paged listing combines two
 * repositories.
 */
using System.Collections.ObjectModel;
using Entities.SAINTEntities;
using Repository.SACODBARRepository;
using Repository.SAEXISRepository;
using Repository.SAPRODRepostiroy;

namespace Services.SAPRODService
{
    public class SAPRODService : ISAPRODService
    {
        private readonly ISACODBARRepository _sacodbarRepository;
        private readonly ISAPRODRepository _productsRepository;
        private readonly ISAEXISRepository _saexisRepository;
        public SAPRODService(ISAPRODRepository productsRepository, ISAEXISRepository saexisRepository, ISACODBARRepository sacodbarRepository)
        {
            _productsRepository = productsRepository;
            _saexisRepository = saexisRepository;
            _sacodbarRepository = sacodbarRepository;
        }

        public ICollection<SAPRODEntity> FindByCodProd(string codProd)
        {
            return _productsRepository.FindByCodProd(codProd);
        }

        public ICollection<SAPRODEntity> FindByDescrip(string descrip)
        {
            return _productsRepository.FindByDescrip(descrip);
        }

        /// <summary>
        /// The repository's list is cut to its first 30 items, and then each item's Existen is
        /// overwritten by an existence query for the given branch. These queries are awaited one
        /// after another, so a full page costs 31 repository calls. recordsFound is returned as the
        /// repository gave it, not as the page size.
        /// </summary>
        public async Task<(ObservableCollection<SAPRODEntity>, int)> GetAllActiveProductsWithExistenceByCodUbic(int skip, string? filter, int branchID)
        {
            (var productsCollection, int recordsFound) = await _productsRepository.GetAllActiveProducts(skip, filter);
            var productsObservableCollection = new ObservableCollection<SAPRODEntity>(productsCollection.Take(30).ToList());

            foreach (var prod in productsObservableCollection) 
            {
                prod.Existen = await _saexisRepository.GetCurrentExistenceByBranchID(prod.CodProd, branchID);
            }

            return (productsObservableCollection, recordsFound);
        }
        public async Task<(decimal, decimal, decimal)> GetPricesOfProductByCodProd(string codProd)
        {
            return await _productsRepository.GetPricesOfProductByCodProd(codProd);
        }

        public ICollection<string> SearchAllCodBarsByCodProd(string codprod)
        {
            return _sacodbarRepository.SearchAllCodBarsByCodProd(codprod);
        }
    }

}
