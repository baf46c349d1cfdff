/*
 * Looks up payment instruments through their repository, either one by code or as a filtered page,
 * and shapes the page into an observable collection with a count and status.
 */
using Entities.SAINTEntities;
using Repository.SATARJRepository;
using System.Collections.ObjectModel;

namespace Services.SATARJService
{
    public class SATARJService : ISATARJService
    {
        private readonly ISATARJRepository _satarjRepository;

        public SATARJService(ISATARJRepository satarjRepository) 
        {
            _satarjRepository = satarjRepository;
        }

        public async Task<(SATARJEntity, bool, string)> SearchPaymentInstrumentByCodTarj(string codTarj)
        {
            return await _satarjRepository.SearchPaymentInstrumentByCodTarj(codTarj);
        }

        /// <summary>
        /// On success at most the first 10 instruments are kept, yet the count returned is the size
        /// of the whole list the repository gave. On failure an empty collection and 0 come back.
        /// In both cases a null message becomes an empty string.
        /// </summary>
        public async Task<(ObservableCollection<SATARJEntity>, int, bool, string)> SearchPaymentInstrumentsByFilter(string filter, int skip, int? type)
        {
            var result = await _satarjRepository.SearchPaymentInstrumentsByFilter(filter, skip, type);
            var payInstruments = result.Item1;

            if (result.Item2) 
            {
                return (new ObservableCollection<SATARJEntity>(payInstruments.Take(10) ?? new List<SATARJEntity>()), payInstruments.Count, result.Item2, result.Item3 ?? string.Empty);
            }

            return (new ObservableCollection<SATARJEntity>(), 0, result.Item2, result.Item3 ?? string.Empty);
        }
    }
}
