/*
 * Exercises the product, warehouse, stock, batch, serial and order services against one seeded
 * data set: three warehouses (W1 and W2 in branch 1, W2 inactive, W3 in branch 2), three products
 * (P3 inactive) and existences of P1 in every warehouse. Each test resolves services from a
 * freshly built container, then checks what the services return or reads rows back from the
 * database directly. The order test drives insert and delete through the order service and reads
 * the resulting figures through the Stock helper, so its expected tuples follow that helper's
 * field order.
 */
using Entities.SAINTEntities;
using Services.SADEPOService;
using Services.SAEXISService;
using Services.SAFACTService;
using Services.SALOTEService;
using Services.SAPRODService;
using Services.SASERIService;
using Services.SSUSRSService;

namespace Tests
{
    /// <summary>
    /// Shares the CurrentUser collection with UserTests so xUnit does not run them in parallel;
    /// OrdersOfTheCurrentBranchAreListed reads the current user's branch, which UserTests changes
    /// with SetCurrentUser.
    /// </summary>
    [Collection("CurrentUser")]
    public class StockTests : TestContainer
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets this seed in its own new
        /// database file.
        /// </summary>
        public StockTests()
        {
            Seed(new SADEPOEntity { CodUbic = "W1", Descrip = "Main", Activo = 1, BranchID = 1 },
                new SADEPOEntity { CodUbic = "W2", Descrip = "Closed", BranchID = 1 },
                new SADEPOEntity { CodUbic = "W3", Descrip = "Other branch", Activo = 1, BranchID = 2 },
                new SAPRODEntity { CodProd = "P1", Descrip = "Drill", Activo = 1, Precio1 = 10, Precio2 = 9, Precio3 = 8 },
                new SAPRODEntity { CodProd = "P2", Descrip = "Drill bit", Activo = 1 },
                new SAPRODEntity { CodProd = "P3", Descrip = "Old drill" },
                new SAEXISEntity { CodProd = "P1", CodUbic = "W1", Existen = 5 },
                new SAEXISEntity { CodProd = "P1", CodUbic = "W2", Existen = 1 },
                new SAEXISEntity { CodProd = "P1", CodUbic = "W3", Existen = 7 });
        }

        [Fact]
        public async Task ActiveProductsCarryTheirExistenceInTheBranch()
        {
            var (products, count) = await Resolve<ISAPRODService>().GetAllActiveProductsWithExistenceByCodUbic(0, "Drill", 1);
            // The expected 6 for P1 is W1's 5 plus W2's 1: both branch-1 warehouses count, the
            // inactive W2 included, while W3's 7 belongs to branch 2. P3 matches the text but is
            // inactive, so the count is 2.
            Assert.Equal(2, count);
            Assert.Equal(new[] { ("P1", 6m), ("P2", 0m) }, products.Select(p => (p.CodProd, p.Existen)));
        }

        [Fact]
        public async Task ProductsAreFoundWithTheirPricesAndBarcodes()
        {
            Seed(new SACODBAREntity { CodProd = "P1", CodBar = "770" }, new SACODBAREntity { CodProd = "P1", CodBar = "771" });
            var service = Resolve<ISAPRODService>();
            Assert.Single(service.FindByCodProd("P1"));
            // The substring "rill" matches all three descriptions, and the inactive P3 is still
            // found by this lookup.
            Assert.Equal(3, service.FindByDescrip("rill").Count);
            Assert.Equal((10m, 9m, 8m), await service.GetPricesOfProductByCodProd("P1"));
            Assert.Equal(new[] { "770", "771" }, service.SearchAllCodBarsByCodProd("P1"));
        }

        [Fact]
        public async Task StockIsGivenPerWarehouseOfTheBranch()
        {
            var service = Resolve<ISAEXISService>();
            // P2 has no existence rows, yet both branch-1 warehouses come back with 0, the
            // inactive W2 included.
            var (warehouses, _, _) = await service.GetAllWarehousesInformationByCodProdAndBranchID("P2", 1);
            Assert.Equal(new[] { ("W1", "Main", 0m), ("W2", "Closed", 0m) }, warehouses.Select(w => (w.CodUbic, w.Descrip, w.Existen)));
            // GetCurrentExistence takes no branch, so W3 in branch 2 still reports its 7.
            Assert.Equal(7, service.GetCurrentExistence("P1", "W3"));
        }

        [Fact]
        public async Task ActiveWarehousesArePagedListedByBranchAndFoundByCode()
        {
            var service = Resolve<ISADEPOService>();
            // The count of 2 covers the active W1 and W3 across branches, while the page requested
            // with 1 holds only W3.
            var (warehouses, count) = await service.GetAllActiveWarehouses(1, "");
            Assert.Equal((2, "W3"), (count, Assert.Single(warehouses).CodUbic));
            // Filtered by branch 1 only the active W1 remains, whereas SearchByCodDepo still finds
            // the inactive W2 by its code.
            Assert.Equal("W1", Assert.Single((await service.GetAllActiveWarehousesByBranchID(1)).warehouses).CodUbic);
            Assert.Equal("Closed", (await service.SearchByCodDepo("W2")).warehouse.Descrip);
        }

        [Fact]
        public async Task AnOrderCommitsStockAndItsDeletionUndoesIt()
        {
            // L1 starts at 10 and L2 at 0; S1 is the only serial of P1 at W1, and the P2 existence
            // row starts without a commitment.
            Seed(new SAPRODEntity { CodProd = "SV", Descrip = "Service" },
                new SAEXISEntity { CodProd = "P2", CodUbic = "W1" },
                new SALOTEEntity { CodProd = "P2", CodUbic = "W1", NroLote = "L1", Cantidad = 10 },
                new SALOTEEntity { CodProd = "P2", CodUbic = "W1", NroLote = "L2" },
                new SASERIEntity { CodProd = "P1", CodUbic = "W1", NroSerial = "S1" });
            var service = Resolve<ISAFACTService>();
            var order = new SAFACTEntity { TipoFac = "E", NumeroD = "100", BranchID = 1 };
            order.InvoiceItems.Add(new SAFACTItemEntity { CodItem = "P1", Cantidad = 1, CodUbic = "W1", DEsSeri = 1 });
            order.InvoiceItems.Add(new SAFACTItemEntity { CodItem = "P2", Cantidad = 3, CodUbic = "W1", DEsLote = 1, NroLote = "L1" });
            order.InvoiceItems.Add(new SAFACTItemEntity { CodItem = "SV", Cantidad = 2, CodUbic = "W1", EsServ = 1 });
            order.Serials.Add(new SAFACTSerialEntity { CodItem = "P1", NroSerial = "S1", CodUbic = "W1" });

            // Inserting the same type and number a second time must fail. After the first insert
            // Stock gives P1 1 and P2 3 committed, the service SV 0, W1's P2 row 3, L1 reduced
            // from 10 to 7, and S1 no longer listed.
            Assert.True((await service.InsertNewOrder(order)).succcess);
            Assert.False((await service.InsertNewOrder(order)).succcess);
            Assert.Equal((1m, 3m, 0m, 3m, 7m, 0), await Stock());

            var stored = service.GetDocumentsByDocumentTypeAndInvoiceNumber("E", "100")!;
            Assert.Equal((3, 1), (stored.InvoiceItems.Count, stored.Serials.Count));
            // L2 holds no quantity yet is still listed for P2 at W1, so the list has 2 batches.
            Assert.Equal(2, (await Resolve<ISALOTEService>().GetBatchListByCodProdAndCodUbic("P2", "W1")).Count());
            // Deleting restores every figure: commitments back to 0, L1 back to 10 and S1 listed
            // again, with header, item and serial rows all gone.
            Assert.True((await service.DeleteInvoiceFile(stored)).success);
            Assert.Equal((0m, 0m, 0m, 0m, 10m, 1), await Stock());
            Assert.Null(service.GetDocumentsByDocumentTypeAndInvoiceNumber("E", "100"));
            using (var db = Database())
            {
                Assert.Equal(0, db.Set<SAFACTItemEntity>().Count() + db.Set<SAFACTSerialEntity>().Count());
            }
            // A second delete of the same document fails with a message and must not restore stock
            // twice, so the figures stay as after the first delete.
            var (success, message) = await service.DeleteInvoiceFile(stored);
            Assert.False(success);
            Assert.NotEmpty(message);
            Assert.Equal((0m, 0m, 0m, 0m, 10m, 1), await Stock());
        }

        [Fact]
        public void OrdersOfTheCurrentBranchAreListed()
        {
            // Falls back to 0 when no current user is set; the seeded orders are placed relative
            // to that branch.
            var branch = Resolve<ISSUSRSService>().GetCurrentUserBranchID() ?? 0;
            Seed(new SAFACTEntity { TipoFac = "E", NumeroD = "1", BranchID = branch },
                new SAFACTEntity { TipoFac = "E", NumeroD = "2", BranchID = branch },
                new SAFACTEntity { TipoFac = "E", NumeroD = "3", BranchID = branch + 1 },
                new SAFACTEntity { TipoFac = "F", NumeroD = "4", BranchID = branch });
            // Only orders 1 and 2 are type E in the current branch, so the count is 2, while the
            // page requested with 1 holds only order 2.
            var (orders, count) = Resolve<ISAFACTService>().GetAllDocumentsByDocumentTypeAndFilter("E", 1, "");
            Assert.Equal((2, "2"), (count, Assert.Single(orders).NumeroD));
        }

        /// <summary>
        /// Committed P1, P2 and SV, committed P2 at W1, batch L1, and the serials of P1 at W1.
        /// </summary>
        private async Task<(decimal, decimal, decimal, decimal, decimal, int)> Stock()
        {
            // The batch is read through its service before this context is opened; Single fails
            // the test if a product or the P2 existence row is missing or duplicated.
            var products = Resolve<ISAPRODService>();
            var batch = await Resolve<ISALOTEService>().FindBatchByNroLoteAndCodUbic("P2", "W1", "L1");
            using var db = Database();
            return (products.FindByCodProd("P1").Single().Comprom, products.FindByCodProd("P2").Single().Comprom, products.FindByCodProd("SV").Single().Comprom,
                db.Set<SAEXISEntity>().Single(e => e.CodProd == "P2").Comprom, batch!.Cantidad,
                (await Resolve<ISASERIService>().GetAllSeialsByCodProdAndCodUbic("P1", "W1")).Count());
        }
    }
}
