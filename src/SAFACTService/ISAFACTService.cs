/*
 * Declares operations on documents selected by a type code: inserting an order, paged filtered
 * listing, lookup by number and deletion.
 */
using Entities.SAINTEntities;

namespace Services.SAFACTService
{
    public interface ISAFACTService
    {
        Task<(bool succcess, string message)> InsertNewOrder(SAFACTEntity safact);
        (ICollection<SAFACTEntity> invoices, int count) GetAllDocumentsByDocumentTypeAndFilter(string tipoFac, int skip, string filter);
        /// <summary>
        /// Returns null when no document matches, so callers must check before use.
        /// </summary>
        SAFACTEntity? GetDocumentsByDocumentTypeAndInvoiceNumber(string tipoFac, string numeroD);
        Task<(bool success, string message)> DeleteInvoiceFile(SAFACTEntity safact);
    }
}
