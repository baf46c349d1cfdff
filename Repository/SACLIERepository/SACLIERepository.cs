/*
 * Client storage on the base helpers: writes pass an action staging the change, reads pass a
 * filter or query, and the history reads documents from its own context.
 */
using Entities.APPDtos;
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SACLIERepository
{
    public class SACLIERepository : RepositoryBase, ISACLIERepository
    {
        public SACLIERepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(bool, string)> AddClientAsync(SACLIEEntity client)
        {
            return await SaveAsync(db => db.Add(client));
        }

        public async Task<(bool, string)> UpdateClientAsync(SACLIEEntity client)
        {
            return await SaveAsync(db => db.Update(client));
        }

        public async Task<(bool, string)> DeleteClientAsync(string codclie)
        {
            return await DeleteAsync<SACLIEEntity>(c => c.CodClie == codclie, "Client not found");
        }

        public async Task<(ICollection<SACLIEEntity>?, int, bool, string)> GetAllClientsWithFilterAsync(string filter, bool onlyWithBalance, int skip, int take)
        {
            return await PageWithTotalAsync<SACLIEEntity>(q => q
                .Where(c => string.IsNullOrEmpty(filter) || c.CodClie.Contains(filter) || c.Descrip.Contains(filter))
                .Where(c => !onlyWithBalance || c.Saldo > 0)
                .OrderBy(c => c.CodClie), skip, take);
        }

        public async Task<(SACLIEEntity?, bool, string)> GetClientByCodClieAsync(string codclie)
        {
            return await FindOneAsync<SACLIEEntity>(c => c.CodClie == codclie, "Client not found");
        }

        public ICollection<ClientHistoryDto> GetClientHistory(string codclie)
        {
            using var db = NewContext();
            // Newest documents come first; ToList runs the query before the using block disposes
            // the context, so the caller gets a finished list.
            return db.Set<SAFACTEntity>().Where(f => f.CodClie == codclie).OrderByDescending(f => f.Fecha)
                .Select(f => new ClientHistoryDto { TipoFac = f.TipoFac, NumeroD = f.NumeroD, Fecha = f.Fecha, Total = f.Total })
                .ToList();
        }
    }
}
