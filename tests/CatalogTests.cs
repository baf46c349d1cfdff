/*
 * Runs the catalog services against the database of the shared test container: providers, sellers,
 * covenants, payment instruments, bank accounts, taxes, operation types and services. Each test
 * seeds rows with Seed, resolves the service and checks paging, filters, counts and lookups by
 * code, along with a failing lookup for most of them.
 */
using Entities.SAINTEntities;
using Services.SACONVService;
using Services.SAOPERService;
using Services.SAPROVService;
using Services.SASERVService;
using Services.SATARJService;
using Services.SATAXESService;
using Services.SAVENDService;
using Services.SBCTASService;

namespace Tests
{
    public class CatalogTests : TestContainer
    {
        [Fact]
        public async Task ProvidersAreAddedSearchedFoundAndDeleted()
        {
            var service = Resolve<ISAPROVService>();
            // One provider is added through the service and two are seeded, so the search must see
            // rows from both paths.
            Assert.True((await service.AddAsync(new SAPROVEntity { CodProv = "P1", Descrip = "Acme", Saldo = 3 })).success);
            Seed(new SAPROVEntity { CodProv = "P2", Descrip = "Acme Sur" }, new SAPROVEntity { CodProv = "P3", Descrip = "Beta", Saldo = 1 });

            // Acme matches P1 and P2; a take of 1 returns only P1, but the count still covers both
            // matches.
            var (providers, count, _, _) = await service.GetAllWithFilterAsync("Acme", false, 0, 1);
            Assert.Equal(2, count);
            Assert.Equal("P1", Assert.Single(providers).CodProv);
            (providers, _, _, _) = await service.GetAllWithFilterAsync("", true, 0, 10);
            // Passing true drops P2, whose balance is 0, and keeps P1 and P3.
            Assert.Equal(new[] { "P1", "P3" }, providers.Select(p => p.CodProv));

            Assert.Equal("Beta", (await service.GetByCodProvAsync("P3")).provider!.Descrip);
            Assert.True((await service.DeleteAsync("P3")).success);
            // After deletion the lookup gives a null provider, a failure flag and a message.
            var (missing, success, message) = await service.GetByCodProvAsync("P3");
            Assert.Null(missing);
            Assert.False(success);
            Assert.NotEmpty(message);
        }

        [Fact]
        public async Task SellersArePagedWithTheTotalAndFoundByCode()
        {
            // Thirty-one sellers are one more than the page size of 30.
            Seed(Enumerable.Range(1, 31).Select(i => new SAVENDEntity { CodVend = $"V{i:00}", Descrip = "Seller" }).ToArray());
            var service = Resolve<ISAVENDService>();
            var (sellers, count, _, _) = await service.GetAllSellersWithFilterAsync("Seller", 0);
            Assert.Equal((30, 31), (sellers.Count, count));
            // V31 lies past the first page but is still found by code.
            Assert.True((await service.GetSellerByCodVend("V31")).success);
        }

        [Fact]
        public async Task CovenantIsFoundByCode()
        {
            Seed(new SACONVEntity { CodConv = "CV1" });
            Assert.True((await Resolve<ISACONVService>().SearchCovenantByCodConv("CV1")).success);
            // An unseeded code reports failure.
            Assert.False((await Resolve<ISACONVService>().SearchCovenantByCodConv("CV2")).success);
        }

        [Fact]
        public async Task PaymentInstrumentsShowTenAndCountAFurtherPage()
        {
            // Twelve cards share the description; only T12 has type 2.
            Seed(Enumerable.Range(1, 12).Select(i => new SATARJEntity { CodTarj = $"T{i:00}", Descrip = "Card", Tipo = i == 12 ? 2 : 1 }).ToArray());
            var service = Resolve<ISATARJService>();
            var (instruments, count, _, _) = await service.SearchPaymentInstrumentsByFilter("Card", 0, null);
            // The repository fetches 11 from skip 0, and the service shows 10 and reports 11. The
            // count therefore signals a further page and is not the total of 12.
            Assert.Equal((10, 11), (instruments.Count, count));
            (instruments, count, _, _) = await service.SearchPaymentInstrumentsByFilter("", 0, 2);
            // Type 2 with an empty filter leaves only T12.
            Assert.Equal("T12", Assert.Single(instruments).CodTarj);
            Assert.Equal("Card", (await service.SearchPaymentInstrumentByCodTarj("T05")).paymentInstrument!.Descrip);
        }

        [Fact]
        public async Task BankAccountsAreSearchedByTypeAndFoundByCodeAndBankFlag()
        {
            Seed(new SBCTASEntity { CodCta = "B1", Descrip = "Bank", EsBanco = 1 }, new SBCTASEntity { CodCta = "B2", Descrip = "Cash" });
            var service = Resolve<ISBCTASService>();
            // Type 0 matches EsBanco 0, so only the cash account B2 is listed.
            var (accounts, count, _, _) = await service.SearchBankAccountsByFilter("", 0, 0);
            Assert.Equal("B2", Assert.Single(accounts).CodCta);
            Assert.True((await service.SearchBankAccountByCodCta("B1", 1)).success);
            Assert.True((await service.SearchBankAccountByCodCta("B2", null)).success);
            // B2 is not a bank, so requiring the bank flag makes its lookup fail.
            Assert.False((await service.SearchBankAccountByCodCta("B2", 1)).success);
        }

        [Fact]
        public async Task TaxesAreSelectedBySideAndWithholdStartsAtTheMinimumBase()
        {
            Seed(new SATAXESEntity { CodTaxs = "IVA", Descrip = "Sales tax", EsTaxVta = 1 },
                new SATAXESEntity { CodTaxs = "RET", Descrip = "Withholding", EsTaxCompra = 1, Porcentaje = 2, BaseMinima = 100 });
            var service = Resolve<ISATAXESService>();
            // Purchase flag 1 with sales flag 0 keeps only RET, the tax marked for purchases.
            Assert.Equal("RET", Assert.Single((await service.GetAllWithFilter("", 0, 1)).taxes).CodTaxs);
            Assert.Equal(2, (await service.GetAllWithFilter("", 0, 0)).taxes.Count);
            Assert.True((await service.GetByCodTaxs("IVA", 1, 0)).success);
            // IVA is marked for sales only, so requiring purchases fails.
            Assert.False((await service.GetByCodTaxs("IVA", 0, 1)).success);
            // Just below the minimum base of 100 the rate is 0; at exactly 100 it is 2.
            Assert.Equal(0, (await service.GetWithholdingPercentage("RET", 99.99m)).taxRate);
            Assert.Equal(2, (await service.GetWithholdingPercentage("RET", 100)).taxRate);
        }

        [Fact]
        public async Task OperationTypesStayWithinTheirRange()
        {
            // Each Rango sets a different one of four positions. The asserts below pair them with
            // sales, purchases, transfers and charge and discharge in that order.
            Seed(new SAOPEREntity { CodOper = "O1", Descrip = "Sale", Rango = "1000" },
                new SAOPEREntity { CodOper = "O2", Descrip = "Purchase", Rango = "0100" },
                new SAOPEREntity { CodOper = "O3", Descrip = "Move", Rango = "0010" },
                new SAOPEREntity { CodOper = "O4", Descrip = "Adjust", Rango = "0001" });
            var service = Resolve<ISAOPERService>();
            // With arguments 1 and 1, an empty filter and skip 0, only O2 is returned.
            var (operations, count, _, _) = await service.SearchWithFilter(1, 1, "", 0);
            Assert.Equal("O2", Assert.Single(operations).CodOper);
            Assert.True((await service.GetByCodOper(1, 1, "O2")).success);
            // Changing the first argument to 0 makes the lookup of O2 fail.
            Assert.False((await service.GetByCodOper(0, 1, "O2")).success);
            Assert.Equal("O1", Assert.Single((await service.GetAllOperationTypesForSales()).operations).CodOper);
            Assert.Equal("O2", Assert.Single((await service.GetAllOperationTypesForPurchases()).operations).CodOper);
            Assert.Equal("O3", Assert.Single((await service.GetAllOperationTypesForTransfers()).operations).CodOper);
            Assert.Equal("O4", Assert.Single((await service.GetAllOperationTypesForChargeAndDischarge()).operations).CodOper);
        }

        [Fact]
        public async Task ActiveServicesArePagedAndFoundByCodeAndDescription()
        {
            // S2 leaves Activo unset, unlike S1 and S3.
            Seed(new SASERVEntity { CodServ = "S1", Descrip = "Repair", Activo = 1 },
                new SASERVEntity { CodServ = "S2", Descrip = "Old repair" },
                new SASERVEntity { CodServ = "S3", Descrip = "Install", Activo = 1 });
            var service = Resolve<ISASERVService>();
            var (services, count) = await service.GetAllServicesWithFilterAsync(0, "");
            // The listing and the count include only S1 and S3.
            Assert.Equal(new[] { "S1", "S3" }, services.Select(s => s.CodServ));
            Assert.Equal(2, count);
            // Lookup by code still returns S2 although the listing leaves it out.
            Assert.Single(service.FindByCodServ("S2"));
            // Description search matches a substring: epair finds Repair and Old repair.
            Assert.Equal(2, service.FindByDescrip("epair").Count);
        }
    }
}
