/*
 * Wraps the provider repository for adding, deleting, fetching one provider and listing providers
 * with a filter, turning the listing into an observable collection.
 */
using Entities.SAINTEntities;
using Repository.SAPROVRepository;
using System.Collections.ObjectModel;

namespace Services.SAPROVService
{
    public class SAPROVService : ISAPROVService
    {
        private readonly ISAPROVRepository _providersRepository;

        public SAPROVService(ISAPROVRepository providersRepository)
        {
            _providersRepository = providersRepository;
        }

        public async Task<(bool, string)> AddAsync(SAPROVEntity provider)
        {
            return await _providersRepository.AddAsync(provider);
        }

        public async Task<(bool, string)> DeleteAsync(string codProv)
        {
            return await _providersRepository.DeleteAsync(codProv);
        }

        /// <summary>
        /// Asks the repository for take+1 rows and keeps only the first take, so with take 20 up to
        /// 21 rows are read and 20 are returned. On failure the collection is null, the count is 0
        /// and the repository's error is passed back. On success recordsFound comes straight from
        /// the repository.
        /// </summary>
        public async Task<(ObservableCollection<SAPROVEntity>, int, bool, string)> GetAllWithFilterAsync(string? filter, bool onlyWithBalance, int skip, int take)
        {
            (var providers, var recordsFound, bool succ, var error) = await _providersRepository.GetAllWithFilterAsync(filter, onlyWithBalance, skip, take+1);

            if (!succ)
            {
                return (null, 0, succ, error);
            }

            var providersObservableCollection = new ObservableCollection<SAPROVEntity>(providers.Take(take));

            return (providersObservableCollection, recordsFound, succ, error);
        }

        public async Task<(SAPROVEntity, bool, string)> GetByCodProvAsync(string codProv)
        {
            return await _providersRepository.GetByCodProvAsync(codProv);
        }
    }
}
