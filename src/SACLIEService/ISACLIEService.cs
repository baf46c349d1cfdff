/*
 * Declares the client operations: a paged filtered search, lookup by code, add, update, delete, a
 * narrower contact-data update and a history query. Every member except the history query reports
 * a success flag and a message.
 */
using Entities.APPDtos;
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SACLIEService
{
    public interface ISACLIEService
    {
        /// <summary>
        /// skip and take page the results, and count is returned beside the page so callers can
        /// size the full result set.
        /// </summary>
        Task<(ObservableCollection<SACLIEEntity> clients, int count, bool success, string message)> GetAllClientsWithFilterAsync(string filter, bool onlyWithBalance, int skip, int take);
        Task<(SACLIEEntity client, bool success, string message)> GetClientByCodClieAsync(string codclie);
        Task<(bool success, string message)> UpdateClientAsync(SACLIEEntity client);
        Task<(bool success, string message)> DeleteClientAsync(string codclie);
        Task<(bool success, string message)> AddClientAsync(SACLIEEntity client);
        Task<(bool success, string message)> UpdateContactData(string codClie, string descrip, string direc1, string direc2, string telef, string movil, string email, string nameOrder);
        /// <summary>
        /// Synchronous, and returns a bare collection with no success or message.
        /// </summary>
        ICollection<ClientHistoryDto> GetClientHistory(string codclie);
    }
}
