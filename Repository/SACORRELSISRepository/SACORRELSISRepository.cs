/*
 * Keeps counters by field name, found by key with FindAsync; reading the current value never
 * writes, while advancing increments and saves in its own context.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SACORRELSISRepository
{
    /// <summary>
    /// One counter per field name; a field with no row stands at 0.
    /// </summary>
    public class SACORRELSISRepository : RepositoryBase, ISACORRELSISRepository
    {
        public SACORRELSISRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<string> GetCurrentCorrel(string fieldName)
        {
            using var db = NewContext();
            var correl = await db.Set<SACORRELSISEntity>().FindAsync(fieldName);
            return (correl?.Value ?? 0).ToString();
        }

        public async Task<string> GetNextCorrel(string fieldName)
        {
            using var db = NewContext();
            var correl = await db.Set<SACORRELSISEntity>().FindAsync(fieldName);
            if (correl is null)
            {
                // A missing counter gets a new row, so the increment below starts it.
                correl = new SACORRELSISEntity { FieldName = fieldName };
                db.Add(correl);
            }
            // Incrementing before SaveChangesAsync makes the returned string the value just
            // stored: a stored 41 is saved and returned as "42".
            correl.Value++;
            await db.SaveChangesAsync();
            return correl.Value.ToString();
        }
    }
}
