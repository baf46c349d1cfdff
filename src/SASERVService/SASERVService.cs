/*
 * Delegates service lookups by code or description, and the filtered, paged listing of active
 * services, to the service repository, returning each result as received.
 */
using Entities.SAINTEntities;
using Repository.SASERVRepository;
using System.Collections.ObjectModel;

namespace Services.SASERVService
{
    public class SASERVService : ISASERVService
    {
        private readonly ISASERVRepository _saservRepository;

        public SASERVService(ISASERVRepository saservRepository)
        {
            _saservRepository = saservRepository;
        }

        public ICollection<SASERVEntity> FindByCodServ(string codServ)
        {
            return _saservRepository.FindByCodServ(codServ);
        }

        public ICollection<SASERVEntity> FindByDescrip(string descrip)
        {
            return _saservRepository.FindByDescrip(descrip);
        }

        /// <summary>
        /// Unlike the product and seller listings, no page cap is applied here: the repository's
        /// collection and count are returned as they come.
        /// </summary>
        public async Task<(ObservableCollection<SASERVEntity>, int)> GetAllServicesWithFilterAsync(int skip, string? filter)
        {
            return await _saservRepository.GetAllActiveServices(skip, filter);
        }
    }
}
