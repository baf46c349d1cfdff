/*
 * Declares payment-instrument queries: a paged filtered search and a lookup by code that returns a
 * nullable result.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SATARJService
{
    public interface ISATARJService
    {
        /// <summary>
        /// type is nullable, so the search can also be called without a type.
        /// </summary>
        Task<(ObservableCollection<SATARJEntity> paymentInstruments, int count, bool success, string message)> SearchPaymentInstrumentsByFilter(string filter, int skip, int? type);
        Task<(SATARJEntity? paymentInstrument, bool success, string message)> SearchPaymentInstrumentByCodTarj(string codTarj);
    }
}
