/*
 * Tests accounts payable through the service. Each test starts with bank account B1 and provider
 * P1, who holds invoice F1 of 100 and debit note N1 of 50. One test runs an advance, a payment
 * with an IVA withholding and an exchange difference, the account state, withholding queries and a
 * reversal. Another checks that rejected payments write nothing, and the last writes notes and
 * edits an invoice.
 */
using Entities.APPDtos.CXC;
using Entities.SAINTEntities;
using Services.SAACXPService;

namespace Tests
{
    public class PayablesTests : TestContainer
    {
        private readonly ISAACXPService _service;
        /// <summary>
        /// All document dates are offsets from this day.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 1, 5);

        public PayablesTests()
        {
            _service = Resolve<ISAACXPService>();
            Seed(new SBCTASEntity { CodCta = "B1", Descrip = "Bank", EsBanco = 1 },
                new SAACXPEntity { NroUnico = 1, CodProv = "P1", TipoCxP = SAACXPEntity.Invoice, NumeroD = "F1", Fecha = Day, Monto = 100, Saldo = 100 },
                new SAACXPEntity { NroUnico = 2, CodProv = "P1", TipoCxP = SAACXPEntity.DebitNote, NumeroD = "N1", Fecha = Day.AddDays(1), Monto = 50, Saldo = 50 });
        }

        private static PendingDocumentsDto Paid(int nroUnico, decimal amount, string? ivaNumber = null)
        {
            // An IVA number attaches a withholding of 30 to the paid line.
            return new PendingDocumentsDto { NroUnico = nroUnico, Abono = amount, RetencionIVA = ivaNumber is null ? null : new WithholdingDto { NumeroR = ivaNumber, Monto = 30 } };
        }

        [Fact]
        public async Task AdvanceCashAndWithholdingPayTwoDocuments()
        {
            var advance = new CxCAdvancePayDto { CodProv = "P1", NumeroD = "A1", Fecha = Day.AddDays(2), Monto = 40 };
            // An unknown account code makes the advance fail.
            Assert.False((await _service.RegisterAdvancePay(advance, "NOPE")).success);
            var (advanceID, success, _) = await _service.RegisterAdvancePay(advance, "B1");
            Assert.True(success);
            var (usd, bs, _, _) = await _service.GetAdvancesByCodProv("P1");
            Assert.Equal((40m, 0m), (usd, bs));
            // The advance, dated two days after the base day, falls inside the first range and
            // outside the second.
            Assert.Single((await _service.GetAdvancesPendingToTake("P1", Day, Day.AddDays(2))).documents);
            Assert.Empty((await _service.GetAdvancesPendingToTake("P1", Day.AddDays(3), Day.AddDays(9))).documents);
            // Only F1 counts as an invoice, while pending documents also include N1.
            Assert.Equal("F1", Assert.Single((await _service.GetInvoicesToPayByCodProv("P1")).invoices).NumeroD);
            Assert.Equal(2, (await _service.GetDocumentsPendingToPay("P1")).documents.Count);

            // Pays F1 with 70 plus the 30 withholding R1 and N1 with 50, applies the 40 advance
            // and adds an exchange difference of 5.
            var pay = new CxCPayDto { CodProv = "P1", Fecha = Day.AddDays(5), Documents = { Paid(1, 70, "R1"), Paid(2, 50) }, Advances = { Paid(advanceID, 40) }, DiferenciaCambiaria = 5 };
            var (payID, numfac, numnd, paySuccess, _) = await _service.RegisterDocumentsPay(pay, "B1");
            Assert.True(paySuccess);
            // The difference creates debit note 1 and no invoice.
            Assert.Equal((null, 1), (numfac, numnd));
            var difference = Assert.Single((await _service.GetDocumentsPendingToPay("P1")).documents);
            // Only that new note stays pending, with a balance of 5.
            Assert.Equal(("1", 5m), (difference.NumeroD, difference.Saldo));
            Assert.Equal(0, (await _service.GetAdvancesByCodProv("P1")).totalAdvancesUSD);

            var state = (await _service.GetAccountState("P1", Day.AddDays(1), Day.AddDays(5))).transactions;
            // From one day after the base day the running balance is 150 with both documents and
            // 110 after the 40 advance. It is 30 after the 80 payment, 0 after the 30 withholding
            // and 5 after the difference note.
            Assert.Equal(new[] { 150m, 110m, 30m, 0m, 5m }, state.Select(t => t.Saldo));
            // The payment row shows 80: 70 plus 50, less the 40 advance.
            Assert.Equal(80, state.Single(t => t.NroUnico == payID).Monto);

            Assert.Equal("R1", Assert.Single((await _service.GetIVAWithholdingsByCodProv("P1")).withholdings).NumeroR);
            Assert.Empty((await _service.GetISLRWithholdingsByCodProv("P1")).withholdings);
            Assert.False(_service.VerifyAvailabilityOfTheIVAWithholdingNumber("R1"));
            Assert.True(_service.VerifyAvailabilityOfTheISLRWithholdingNumber("R1"));
            var detail = (await _service.GetInvoicesDetail(1)).document;
            // F1 is settled: its 70 payment and 30 withholding apply 100 and leave 0.
            Assert.Equal((0m, 100m), (detail.Saldo, detail.Applied.Sum(a => a.Monto)));

            Assert.True((await _service.ReverseIVAWithholding("R1")).success);
            // Reversing R1 a second time fails.
            Assert.False((await _service.ReverseIVAWithholding("R1")).success);
            // The reversal returns the 30 withheld to F1's balance.
            Assert.Equal(30, (await _service.GetInvoicesToPayByCodProv("P1")).invoices.Single().Saldo);
        }

        [Fact]
        public async Task APaymentOverABalanceOrWithAUsedWithholdingNumberWritesNothing()
        {
            // R9 is already used as an IVA withholding number, by another provider.
            Seed(new SAACXPEntity { CodProv = "P2", TipoCxP = SAACXPEntity.IVAWithholding, NumeroD = "R9", NumeroR = "R9" });
            // 100.01 exceeds F1's balance of 100, so the whole payment fails, including the valid
            // 10 on N1.
            var (_, _, _, success, message) = await _service.RegisterDocumentsPay(new CxCPayDto { CodProv = "P1", Documents = { Paid(2, 10), Paid(1, 100.01m) } }, "B1");
            Assert.False(success);
            Assert.NotEmpty(message);
            (_, _, _, success, message) = await _service.RegisterDocumentsPay(new CxCPayDto { CodProv = "P1", Documents = { Paid(1, 10, "R9") } }, "B1");
            Assert.False(success);
            // The error names the number already in use.
            Assert.Contains("R9", message);
            // Neither rejected payment added a row or changed a balance.
            Assert.Equal(new[] { 100m, 50m }, (await _service.GetAccountState("P1", Day, Day.AddDays(9))).transactions.Select(t => t.Monto));
            Assert.Equal(new[] { 100m, 50m }, (await _service.GetDocumentsPendingToPay("P1")).documents.Select(d => d.Saldo));
        }

        [Fact]
        public async Task NotesAreWrittenAndTheInvoiceIsUpdated()
        {
            // The first debit note written gets number 1.
            var (_, numND, success, _) = await _service.RegisterDebitNote(new CxCPayDto { CodProv = "P1", Fecha = Day, Monto = 20 });
            Assert.Equal((1, true), (numND, success));
            Assert.True((await _service.RegisterCreditNote(new RegisterInvoiceDto { NroUnico = 1, NumeroD = "C1", Fecha = Day, Monto = 30 })).success);
            // F1 drops to 70 after the 30 credit, the new note holds 20 and N1 keeps 50.
            Assert.Equal(new[] { 70m, 20m, 50m }, (await _service.GetDocumentsPendingToPay("P1")).documents.Select(d => d.Saldo));

            var detail = (await _service.GetInvoicesDetail(1)).document;
            detail.NumeroD = "F1-B";
            Assert.True((await _service.UpdateInvoice(detail)).success);
            detail = (await _service.GetInvoicesDetail(1)).document;
            // The edited number is saved, and credit note C1 appears as the only applied document.
            Assert.Equal(("F1-B", "C1"), (detail.NumeroD, Assert.Single(detail.Applied).NumeroD));
        }
    }
}
