/*
 * Declares payment instrument lookups: one by exact code and a filtered page, each returning data
 * with a success flag and message.
 */
using Entities.SAINTEntities;

namespace Repository.SATARJRepository
{
    public interface ISATARJRepository
    {
        Task<(SATARJEntity? paymentInstrument, bool success, string message)> SearchPaymentInstrumentByCodTarj(string codTarj);
        Task<(ICollection<SATARJEntity> paymentInstruments, bool success, string? message)> SearchPaymentInstrumentsByFilter(string filter, int skip, int? type);
    }
}
