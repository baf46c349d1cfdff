/*
 * Lists operation types by purpose (charge and discharge, purchases, sales, transfers), fetches
 * one by code, and searches with a filter, all through the operation repository. The four list
 * calls catch any exception and turn it into a (null, false, message) result, so callers check the
 * flag rather than catch. The lookup by code and the filtered search pass repository exceptions on
 * unchanged.
 */
using Autofac;
using Entities.SAINTEntities;
using Repository.SAOPERRepository;
using System.Collections.ObjectModel;

namespace Services.SAOPERService
{
    public class SAOPERService : ISAOPERService
    {
        private ISAOPERRepository _saoperRepository;

        public SAOPERService(ILifetimeScope scope, ISAOPERRepository saoperRepository)
        {
            _saoperRepository = saoperRepository;
        }

        public async Task<(IEnumerable<SAOPEREntity>, Boolean, string)> GetAllOperationTypesForChargeAndDischarge()
        {
            try
            {
                var response = await _saoperRepository.GetAllOperationTypesForChargeAndDischarge();
                return (response, true, string.Empty);
            }
            catch (Exception e)
            {
                // The message comes from the inner exception when there is one, one level deep
                // only, and otherwise from the exception itself; the other three lists use the
                // same rule.
                return (null, false, e.InnerException is null ? e.Message : e.InnerException.Message);
            }
        }

        public async Task<(IEnumerable<SAOPEREntity>, Boolean, string)> GetAllOperationTypesForPurchases()
        {
            try
            {
                var response = await _saoperRepository.GetAllOperationTypesForPurchases();
                return (response, true, string.Empty);
            }
            catch (Exception e)
            {
                return (null, false, e.InnerException is null ? e.Message : e.InnerException.Message);
            }
        }

        public async Task<(IEnumerable<SAOPEREntity>, Boolean, string)> GetAllOperationTypesForSales()
        {
            try
            {
                var response = await _saoperRepository.GetAllOperationTypesForSales();
                return (response, true, string.Empty);
            }
            catch (Exception e)
            {
                return (null, false, e.InnerException is null ? e.Message : e.InnerException.Message);
            }
        }

        public async Task<(IEnumerable<SAOPEREntity>, Boolean, string)> GetAllOperationTypesForTransfers()
        {
            try
            {
                var response = await _saoperRepository.GetAllOperationTypesForTransfers();
                return (response, true, string.Empty);
            }
            catch (Exception e)
            {
                return (null, false, e.InnerException is null ? e.Message : e.InnerException.Message);
            }
        }

        /// <summary>
        /// No try/catch here, unlike the list calls; the range index and value are handed to the
        /// repository as given.
        /// </summary>
        public async Task<(SAOPEREntity, bool, string)> GetByCodOper(int rangeIndex, int rangeValue, string codOper)
        {
            return await _saoperRepository.GetByCodOper(rangeIndex, rangeValue, codOper);
        }

        /// <summary>
        /// Keeps the first 10 results but reports the count of everything the repository returned,
        /// so 11 rows give a collection of 10 and a count of 11; a null message becomes empty.
        /// </summary>
        public async Task<(ObservableCollection<SAOPEREntity>, int, bool, string)> SearchWithFilter(int rangeIndex, int rangeValue, string filter, int skip)
        {
            var (opers, status, errorMsg) = await _saoperRepository.SearchWithFilter(rangeIndex, rangeValue, filter, skip);
            return (new ObservableCollection<SAOPEREntity>(opers.Take(10) ?? new List<SAOPEREntity>()), opers.Count, status, errorMsg ?? string.Empty);
        }
    }
}
