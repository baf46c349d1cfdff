/*
 * Tests the client service and the module's registrations. It covers adding and finding by code,
 * rejecting a duplicate code, and a filtered page with its match count. It also covers full and
 * contact updates, deletion, and a client's document history.
 */
using Autofac;
using Entities.SAINTEntities;
using Services.SACLIEService;

namespace Tests
{
    public class ClientTests : TestContainer
    {
        private readonly ISACLIEService _service;

        public ClientTests()
        {
            // xUnit builds a new instance for each test, so each test resolves its own service
            // here.
            _service = Resolve<ISACLIEService>();
        }

        [Fact]
        public void EveryServiceResolvesFromTheModule()
        {
            // Every interface in the services assembly whose name ends in Service must resolve,
            // which covers the name-based registration.
            var services = typeof(Services.ServicesModule).Assembly.GetTypes().Where(t => t.IsInterface && t.Name.EndsWith("Service"));
            Assert.All(services, s => Assert.NotNull(Container.Resolve(s)));
        }

        [Fact]
        public async Task AddThenGetByCode()
        {
            Assert.True((await _service.AddClientAsync(new SACLIEEntity { CodClie = "C1", Descrip = "Ana" })).success);
            var (client, success, _) = await _service.GetClientByCodClieAsync("C1");
            Assert.True(success);
            Assert.Equal("Ana", client.Descrip);
        }

        [Fact]
        public async Task AddOfAnExistingCodeFailsWithAMessage()
        {
            await _service.AddClientAsync(new SACLIEEntity { CodClie = "C1", Descrip = "Ana" });
            // The second add reuses code C1 and must fail with a message.
            var (success, message) = await _service.AddClientAsync(new SACLIEEntity { CodClie = "C1", Descrip = "Bea" });
            Assert.False(success);
            Assert.NotEmpty(message);
        }

        [Fact]
        public async Task SearchPagesFiltersAndCountsMatches()
        {
            Seed(new SACLIEEntity { CodClie = "C1", Descrip = "Ana", Saldo = 5 },
                new SACLIEEntity { CodClie = "C2", Descrip = "Anabel" },
                new SACLIEEntity { CodClie = "C3", Descrip = "Ana Maria", Saldo = 2.5m },
                new SACLIEEntity { CodClie = "C4", Descrip = "Luis", Saldo = 1 });

            // Ana matches C1, C2 and C3; skip 1 and take 1 return C2 while the count stays 3.
            var (clients, count, success, _) = await _service.GetAllClientsWithFilterAsync("Ana", false, 1, 1);
            Assert.True(success);
            Assert.Equal(3, count);
            Assert.Equal("C2", Assert.Single(clients).CodClie);

            (clients, count, _, _) = await _service.GetAllClientsWithFilterAsync("", true, 0, 10);
            Assert.Equal(3, count);
            // With true, C2, whose balance is 0, is dropped; C1, C3 and C4 remain in code order.
            Assert.Equal(new[] { "C1", "C3", "C4" }, clients.Select(c => c.CodClie));
        }

        [Fact]
        public async Task UpdateAndContactUpdateAreSaved()
        {
            Seed(new SACLIEEntity { CodClie = "C1", Descrip = "Ana", Saldo = 7 });
            var (client, _, _) = await _service.GetClientByCodClieAsync("C1");
            // The entity returned by the lookup is changed and passed back to the update.
            client.Saldo = 9;
            Assert.True((await _service.UpdateClientAsync(client)).success);

            // An unknown code makes the contact update fail.
            Assert.False((await _service.UpdateContactData("C2", "", "", "", "", "", "", "")).success);
            Assert.True((await _service.UpdateContactData("C1", "Ana B", "St 1", "St 2", "111", "222", "a@b.c", "Ana Order")).success);
            (client, _, _) = await _service.GetClientByCodClieAsync("C1");
            // The contact update sets the seven contact fields and keeps the balance of 9 from the
            // earlier update.
            Assert.Equal(("Ana B", "St 1", "St 2", "111", "222", "a@b.c", "Ana Order", 9m),
                (client.Descrip, client.Direc1, client.Direc2, client.Telef, client.Movil, client.Email, client.DescOrder, client.Saldo));
        }

        [Fact]
        public async Task DeleteRemovesTheClientAndAMissingOneFails()
        {
            Seed(new SACLIEEntity { CodClie = "C1", Descrip = "Ana" });
            Assert.True((await _service.DeleteClientAsync("C1")).success);
            Assert.False((await _service.GetClientByCodClieAsync("C1")).success);
            // A second delete of the same code fails.
            Assert.False((await _service.DeleteClientAsync("C1")).success);
        }

        [Fact]
        public void HistoryListsTheClientsDocumentsNewestFirst()
        {
            Seed(new SAFACTEntity { TipoFac = "A", NumeroD = "1", CodClie = "C1", Fecha = new DateTime(2026, 1, 1) },
                new SAFACTEntity { TipoFac = "A", NumeroD = "2", CodClie = "C1", Fecha = new DateTime(2026, 3, 1) },
                new SAFACTEntity { TipoFac = "A", NumeroD = "3", CodClie = "C2", Fecha = new DateTime(2026, 2, 1) });

            // C2's document is excluded, and C1's come newest first, so 2 comes before 1.
            Assert.Equal(new[] { "2", "1" }, _service.GetClientHistory("C1").Select(h => h.NumeroD));
        }
    }
}
