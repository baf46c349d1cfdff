/*
 * Each getter reloads the configuration row through GetSACONF and returns one field, so callers
 * see the stored values at call time.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SACONFRepository
{
    /// <summary>
    /// Every value comes from the one configuration row.
    /// </summary>
    public class SACONFRepository : RepositoryBase, ISACONFRepository
    {
        public SACONFRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// Two getters called in a row read the row twice.
        /// </summary>
        public async Task<decimal> GetCurrentExchangedRate()
        {
            return (await GetSACONF()).TasaCambio;
        }

        public async Task<short> GetExchangeType()
        {
            return (await GetSACONF()).TipoCambio;
        }

        public async Task<string> GetSystemCurrentMonth()
        {
            return (await GetSACONF()).MesActual;
        }

        public async Task<bool> GetOperationTypeAreRequieredValue()
        {
            return (await GetSACONF()).TipoOperRequerido;
        }

        public async Task<SACONFEntity> GetSACONF()
        {
            using var db = NewContext();
            // FirstAsync throws if the table is empty; AsNoTracking suits a read whose entity
            // outlives the disposed context.
            return await db.Set<SACONFEntity>().AsNoTracking().FirstAsync();
        }
    }
}
