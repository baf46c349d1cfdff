/*
 * Checks the configuration, correlative, station, parameter and user services, each over a new
 * database seeded with user ANA whose SData1 ends in "3". That final character is what
 * GetUserLevel reports for ANA, and it reappears as _N_03 in level rows, while rows for one user
 * use _U_ plus the user code. The last test also writes Workstation.cfg in the working directory,
 * which SetCurrentUser reads for branch ID, branch name and warehouse.
 */
using Entities.SAINTEntities;
using Services.SACONFService;
using Services.SACORRELSISService;
using Services.SAESTAService;
using Services.SAINSTAService;
using Services.SSPARMService;
using Services.SSUSRSService;
using System.Net;

namespace Tests
{
    /// <summary>
    /// Shares the CurrentUser collection with StockTests, since SetCurrentUser here changes the
    /// user those tests read.
    /// </summary>
    [Collection("CurrentUser")]
    public class UserTests : TestContainer
    {
        public UserTests()
        {
            Seed(new SSUSRSEntity { CodUsua = "ANA", Password = "secret", SData1 = new string('0', 76) + "3" });
        }

        [Fact]
        public async Task ConfigurationIsReadAndTheMonthStaysAsFirstLoaded()
        {
            Seed(new SACONFEntity { TasaCambio = 36.5m, TipoCambio = 2, TipoOperRequerido = true, MesActual = "202612" });
            var service = Resolve<ISACONFService>();
            Assert.Equal(36.5m, await service.GetCurrentExchangedRate());
            Assert.Equal(2, await service.GetExchangeType());
            Assert.True(await service.GetOperationTypeAreRequieredValue());
            Assert.Equal("202612", (await service.GetSACONF()).MesActual);

            // The first call loads 202612; after the row is changed to 202701 a second call still
            // yields 202612, so the month stays as first loaded on this service instance.
            await service.SetSystemCurrentMonth();
            Assert.Equal("202612", await service.GetSystemCurrentMonth());
            using (var db = Database())
            {
                db.Set<SACONFEntity>().Single().MesActual = "202701";
                db.SaveChanges();
            }
            await service.SetSystemCurrentMonth();
            Assert.Equal("202612", await service.GetSystemCurrentMonth());
        }

        [Fact]
        public async Task CorrelativesCountUpPerField()
        {
            var service = Resolve<ISACORRELSISService>();
            // With no row the current value is "0"; each GetNextCorrel adds one and returns the
            // new value, and NumFac keeps its own count.
            Assert.Equal("0", await service.GetCurrentCorrel("NumND"));
            Assert.Equal(("1", "2"), (await service.GetNextCorrel("NumND"), await service.GetNextCorrel("NumND")));
            Assert.Equal("2", await service.GetCurrentCorrel("NumND"));
            Assert.Equal("0", await service.GetCurrentCorrel("NumFac"));
        }

        [Fact]
        public async Task StationAndInstanceSettingsAreRead()
        {
            // Null before any station row exists; the station is then matched by Equipo against
            // this machine's name.
            Assert.Null(Resolve<ISAESTAService>().GetCurrentCodEsta());
            Seed(new SAESTAEntity { CodEsta = "CAJA1", Equipo = Environment.MachineName }, new SAINSTAEntity { CodInst = 3, OrderByField = "Descrip" });
            Assert.Equal("CAJA1", Resolve<ISAESTAService>().GetCurrentCodEsta());
            Assert.Equal("Descrip", await Resolve<ISAINSTAService>().GetORDERBYFIELDByCodInst(3));
        }

        [Fact]
        public async Task AParameterOfTheUserComesBeforeOneOfTheLevel()
        {
            Seed(new SSPARMEntity { CodUsua = "_U_ANA", Modulo = 1, Parametro = 1, Valor = "user" },
                new SSPARMEntity { CodUsua = "_N_03", Modulo = 1, Parametro = 1, Valor = "level" },
                new SSPARMEntity { CodUsua = "_N_03", Modulo = 1, Parametro = 2, Valor = "level" });
            var service = Resolve<ISSPARMService>();
            // For parameter 1 both the _U_ANA and _N_03 rows exist and the user's row wins;
            // parameter 2 exists only at level 03, so that row is used.
            Assert.Equal("user", (await service.GetParmByParameters("ANA", 1, 1))!.Valor);
            Assert.Equal("level", (await service.GetParmByParameters("ANA", 1, 2))!.Valor);
        }

        [Fact]
        public async Task LoginChecksTheUserAndThePassword()
        {
            var service = Resolve<ISSUSRSService>();
            // Status 1 means accepted; failures return 0 with a message that tells a wrong
            // password from an unknown user.
            Assert.Equal(1, (await service.VerificationLogin(new NetworkCredential("ANA", "secret"))).status);
            var (status, message) = await service.VerificationLogin(new NetworkCredential("ANA", "wrong"));
            Assert.Equal((0, "Wrong password"), (status, message));
            (status, message) = await service.VerificationLogin(new NetworkCredential("BEA", "secret"));
            Assert.Equal((0, "Unknown user"), (status, message));
        }

        [Fact]
        public async Task TheCurrentUserCarriesTheWorkstationAndItsPermissions()
        {
            // The lines are read as branch ID, branch name and workstation warehouse, and the
            // first must parse as a number.
            File.WriteAllLines("Workstation.cfg", new[] { "7", "Centro", "W1" });
            Seed(new SSUSRSEntity { CodUsua = "BEA", SData1 = new string('0', 76) + "5" },
                new SSFIELDPERMEntity { CodUsua = "_U_ANA", TableName = "SACLIE", FieldName = "Saldo", Permiso = 1, LeerTodos = 1 },
                new SSFIELDPERMEntity { CodUsua = "_N_05", TableName = "SACLIE", FieldName = "Saldo", Permiso = 2, LeerRegProp = 1 },
                new SSFIELDPERMEntity { CodUsua = "_N_05", TableName = "SAPROV", FieldName = "Saldo", Permiso = 3 });
            var service = Resolve<ISSUSRSService>();

            await service.SetCurrentUser("ANA");
            Assert.Equal(("ANA", 7, "Centro", "W1", "3"), (service.GetCurrentUser()!.CodUsua, service.GetCurrentUserBranchID(), service.GetCurrentUserBranchName(), service.GetCurrentWorkstationWarehouse(), service.GetUserLevel()));
            // Tuples read as Permiso, LeerRegProp, LeerTodos: ANA gets her own _U_ANA row (1, 0,
            // 1), BEA, whose SData1 ends in "5", gets the _N_05 row (2, 1, 0), and the SAPROV row
            // belongs to another table and is left out.
            Assert.Equal((1, 0, 1), Assert.Single(await service.GetUserFieldsPermisologyAsync("SACLIE")));

            await service.SetCurrentUser("BEA");
            Assert.Equal((2, 1, 0), Assert.Single(await service.GetUserFieldsPermisologyAsync("SACLIE")));
            File.WriteAllLines("Workstation.cfg", new[] { "x", "Centro" });
            // With "x" as the first line the branch ID cannot be parsed, so SetCurrentUser throws
            // FormatException.
            await Assert.ThrowsAsync<FormatException>(() => service.SetCurrentUser("ANA"));
            // Removes the file so no workstation settings remain in the working directory for
            // later tests.
            File.Delete("Workstation.cfg");
        }
    }
}
