/*
 * Declares storing and removing documents and reading them by type and number or as a filtered
 * page of one branch.
 */
using Entities.SAINTEntities;

namespace Repository.SAFACTRepository
{
    public interface ISAFACTRepository
    {
        Task<(bool success, string message)> InsertNewInvoiceFile(SAFACTEntity safact);
        Task<(bool success, string message)> DeleteInvoiceFile(string numeroD, string tipoFac);
        (ICollection<SAFACTEntity>? invoices, int total) GetAllDocumentsByDocumentTypeAndFilter(string tipoFac, int branchID, int skip, string filter);
        /// <summary>
        /// Null when none matches.
        /// </summary>
        SAFACTEntity? GetDocumentsByDocumentTypeAndInvoiceNumber(string tipoFac, string numeroD);
    }
}
