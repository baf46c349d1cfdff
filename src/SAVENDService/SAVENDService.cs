/*
 * Gives paged, filtered access to sellers and a single-seller lookup by code, both read from the
 * seller repository.
 */
using Entities.SAINTEntities;
using Repository.SAVENDRepository;
using System.Collections.ObjectModel;

namespace Services.SAVENDService
{
    public class SAVENDService : ISAVENDService
    {
        private ISAVENDRepository _savendRepository;

        public SAVENDService(ISAVENDRepository savendRepository)
        {
            _savendRepository = savendRepository;
        }

        /// <summary>
        /// On failure this returns a null collection, 0 and the repository's error. On success only
        /// the first 30 sellers are wrapped, the same cap as the product listing, while
        /// recordsFound is passed through as the repository counted it.
        /// </summary>
        public async Task<(ObservableCollection<SAVENDEntity>, int, bool, string)> GetAllSellersWithFilterAsync(string filter, int skip)
        {
            (var sellers, var recordsFound, bool succ, var error) = await _savendRepository.GetAllSellersWithFilterAsync(filter, skip);

            if (!succ)
            {
                return (null, 0, succ, error);
            }

            var sellersObservableCollection = new ObservableCollection<SAVENDEntity>(sellers.Take(30));

            return (sellersObservableCollection,  recordsFound, succ, error); 
        }
        public async Task<(SAVENDEntity, bool, string)> GetSellerByCodVend(string codVend)
        {
            return await _savendRepository.GetSellerByCodVend(codVend);
        }
    }
}
