/*
 * Declares client operations whose results carry a success flag and a message, plus a synchronous
 * document history for one client.
 */
using Entities.APPDtos;
using Entities.SAINTEntities;

namespace Repository.SACLIERepository
{
    public interface ISACLIERepository
    {
        Task<(bool success, string message)> AddClientAsync(SACLIEEntity client);
        Task<(bool success, string message)> UpdateClientAsync(SACLIEEntity client);
        Task<(bool success, string message)> DeleteClientAsync(string codclie);
        /// <summary>
        /// filter matches code or description; onlyWithBalance keeps clients with a positive Saldo.
        /// </summary>
        Task<(ICollection<SACLIEEntity>? clients, int total, bool success, string message)> GetAllClientsWithFilterAsync(string filter, bool onlyWithBalance, int skip, int take);
        Task<(SACLIEEntity? client, bool success, string message)> GetClientByCodClieAsync(string codclie);
        ICollection<ClientHistoryDto> GetClientHistory(string codclie);
    }
}
