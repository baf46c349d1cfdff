/*
 * Searches bank accounts through their repository, either by code with an optional bank flag or by
 * filter with paging and an optional type.
 */
using Entities.SAINTEntities;
using Repository.SBCTASRepository;
using System.Collections.ObjectModel;

namespace Services.SBCTASService
{
    public class SBCTASService : ISBCTASService
    {
        private readonly ISBCTASRepository _sbctasRepository;

        public SBCTASService(ISBCTASRepository sbctasRepository)
        {
            _sbctasRepository = sbctasRepository;
        }

        public async Task<(SBCTASEntity, bool, string)> SearchBankAccountByCodCta(string codCta, short? isBank)
        {
            return await _sbctasRepository.SearchBankAccountByCodCta(codCta, isBank);
        }

        /// <summary>
        /// Keeps at most the first 10 accounts but reports the count of the whole list returned,
        /// and turns a null message into an empty string. The success flag is passed on without
        /// being checked here.
        /// </summary>
        public async Task<(ObservableCollection<SBCTASEntity>, int, bool, string)> SearchBankAccountsByFilter(string filter, int skip, int? type)
        {
            var result = await _sbctasRepository.SearchBankAccountsByFilter(filter, skip, type);
            var bankAccounts = result.Item1;

            return (new ObservableCollection<SBCTASEntity>(bankAccounts.Take(10) ?? new List<SBCTASEntity>()), bankAccounts.Count, result.Item2, result.Item3 ?? string.Empty);
        }
    }
}
