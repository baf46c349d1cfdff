/*
 * Inserts and deletes documents through the base helpers and reads them without tracking: a
 * filtered page with its total, or one document with its collections loaded.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAFACTRepository
{
    /// <summary>
    /// Documents with their items and serials, which are written and removed with them.
    /// </summary>
    public class SAFACTRepository : RepositoryBase, ISAFACTRepository
    {
        public SAFACTRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(bool, string)> InsertNewInvoiceFile(SAFACTEntity safact)
        {
            return await SaveAsync(db => db.Add(safact));
        }

        public async Task<(bool, string)> DeleteInvoiceFile(string numeroD, string tipoFac)
        {
            return await DeleteAsync<SAFACTEntity>(f => f.NumeroD == numeroD && f.TipoFac == tipoFac, "Document not found");
        }

        public (ICollection<SAFACTEntity>?, int) GetAllDocumentsByDocumentTypeAndFilter(string tipoFac, int branchID, int skip, string filter)
        {
            using var db = NewContext();
            var documents = db.Set<SAFACTEntity>().AsNoTracking()
                .Where(f => f.TipoFac == tipoFac && f.BranchID == branchID && (string.IsNullOrEmpty(filter) || f.NumeroD.Contains(filter) || f.CodClie!.Contains(filter)));
            // The same query runs twice: a 30-row page ordered by number, and a count of every
            // match, so total can exceed the page.
            return (documents.OrderBy(f => f.NumeroD).Skip(skip).Take(30).ToList(), documents.Count());
        }

        public SAFACTEntity? GetDocumentsByDocumentTypeAndInvoiceNumber(string tipoFac, string numeroD)
        {
            using var db = NewContext();
            // Both Include calls load items and serials in the same read; null when nothing
            // matches.
            return db.Set<SAFACTEntity>().AsNoTracking().Include(f => f.InvoiceItems).Include(f => f.Serials).FirstOrDefault(f => f.TipoFac == tipoFac && f.NumeroD == numeroD);
        }
    }
}
