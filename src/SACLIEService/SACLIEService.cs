/*
 * Exposes client records by passing create, read, update, delete and history requests to the
 * client repository, returning its (success, message) tuples unchanged. Two methods add logic. The
 * filtered list trims the repository page to the requested size. The contact update reads the
 * stored client, overwrites its contact fields and writes it back through the same repository.
 */
using Entities.SAINTEntities;
using Repository.SACLIERepository;
using System.Collections.ObjectModel;

namespace Services.SACLIEService
{
    public class SACLIEService : ISACLIEService
    {
        private readonly ISACLIERepository _clientsRepository;

        public SACLIEService(ISACLIERepository clientsRepository)
        {
            _clientsRepository = clientsRepository;
        }

        public async Task<(bool, string)> AddClientAsync(SACLIEEntity client)
        {
            return await _clientsRepository.AddClientAsync(client);
        }

        public async Task<(bool, string)> DeleteClientAsync(string codclie)
        {
            return await _clientsRepository.DeleteClientAsync(codclie);
        }

        /// <summary>
        /// Asks the repository for take + 1 rows and keeps at most take. With take 20, 21 are
        /// requested and up to 20 are returned. On failure the collection is null and the total is
        /// 0, with the repository's status and message passed on.
        /// </summary>
        public async Task<(ObservableCollection<SACLIEEntity>?, int, bool, string)> GetAllClientsWithFilterAsync(string filter, bool onlyWithBalance , int skip, int take)
        {
            var (clients, total, status, errorMsg) =  await _clientsRepository.GetAllClientsWithFilterAsync(filter, onlyWithBalance, skip, take + 1);
            if (!status)
                return (null, 0, status, errorMsg);
            return(new ObservableCollection<SACLIEEntity>(clients.Take(take)), total, status, errorMsg);
        }

        public async Task<(SACLIEEntity?, bool, string)> GetClientByCodClieAsync(string codclie)
        {
            return await _clientsRepository.GetClientByCodClieAsync(codclie);
        }

        public ICollection<Entities.APPDtos.ClientHistoryDto> GetClientHistory(string codclie)
        {
            return _clientsRepository.GetClientHistory(codclie);
        }

        public async Task<(bool, string)> UpdateClientAsync(SACLIEEntity client)
        {
            return await _clientsRepository.UpdateClientAsync(client);
        }

        /// <summary>
        /// This is a read then a write. If the lookup reports failure, its message is returned and
        /// nothing is saved. Otherwise only these seven fields change, with nameOrder going into
        /// DescOrder, and the whole entity is passed to UpdateClientAsync.
        /// </summary>
        public async Task<(bool, string)> UpdateContactData(string codClie, string descrip, string direc1, string direc2, string telef, string movil, string email, string nameOrder)
        {
            var (client, status, message) = await _clientsRepository.GetClientByCodClieAsync(codClie);
            if (!status)
                return (false, message);
            client.Descrip = descrip;
            client.Direc1 = direc1;
            client.Direc2 = direc2;
            client.Telef = telef;
            client.Movil = movil;
            client.Email = email; 
            client.DescOrder = nameOrder;
            return await _clientsRepository.UpdateClientAsync(client);
        }
    }
}
