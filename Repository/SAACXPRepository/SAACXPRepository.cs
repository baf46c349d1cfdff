/*
 * Reads and writes one provider's SAACXP rows. Payments reach the documents and advances they
 * settle through SAACXPApplication rows; credit notes and withholdings name their document in
 * NroUnicoDoc; each lowers the Saldo of what it settles through Lower. Every write runs inside one
 * SaveAsync call, so a refusal saves none of that call's rows or balance changes. Reads go through
 * WithBalanceAsync for rows still open, GetWithholdings for one type of withholding, or
 * GetAccountState for a running balance.
 */
using Entities.APPDtos.CXC;
using Entities.APPDtos.CXC.DocumentDetailed;
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;
using Repository.SACORRELSISRepository;
using System.Linq.Expressions;

namespace Repository.SAACXPRepository
{
    /// <summary>
    /// A provider's payables: invoices and debit notes raise what is owed, the other rows lower it.
    /// New invoice and debit note numbers come from the correlatives NumFac and NumND.
    /// </summary>
    public class SAACXPRepository : RepositoryBase, ISAACXPRepository
    {
        /// <summary>
        /// Supplies the next NumFac or NumND number as a string; it becomes NumeroD and is parsed
        /// with int.Parse for the returned numbers.
        /// </summary>
        private readonly ISACORRELSISRepository _correlatives;

        public SAACXPRepository(DbContextOptions<AppDbContext> options, ISACORRELSISRepository correlatives) : base(options)
        {
            _correlatives = correlatives;
        }

        public async Task<(ICollection<InvoicesToPayDto>, bool, string)> GetInvoicesToPayByCodProv(string codProv)
        {
            return await WithBalanceAsync<InvoicesToPayDto>(r => r.CodProv == codProv && r.TipoCxP == SAACXPEntity.Invoice);
        }

        public async Task<(ICollection<PendingDocumentsDto>, bool, string)> GetDocumentsPendingToPay(string codProv)
        {
            return await WithBalanceAsync<PendingDocumentsDto>(r => r.CodProv == codProv && (r.TipoCxP == SAACXPEntity.Invoice || r.TipoCxP == SAACXPEntity.DebitNote));
        }

        public async Task<(ICollection<PendingDocumentsDto>, bool, string)> GetAdvancesPendingToTake(string codProv, DateTime dateFrom, DateTime dateTo)
        {
            // Both date bounds are inclusive, so a Fecha on the dateTo day but later than dateTo's
            // time of day falls outside.
            return await WithBalanceAsync<PendingDocumentsDto>(r => r.CodProv == codProv && r.TipoCxP == SAACXPEntity.Advance && r.Fecha >= dateFrom && r.Fecha <= dateTo);
        }

        public async Task<(decimal, decimal, bool, string)> GetAdvancesByCodProv(string codProv)
        {
            var (advances, success, message) = await WithBalanceAsync<InvoicesToPayDto>(r => r.CodProv == codProv && r.TipoCxP == SAACXPEntity.Advance);
            // After a failed read advances is empty, so both sums are 0 with success false.
            // Example: USD balances 50 and 30 and a Bs balance of 200 give (80, 200); an advance
            // in any other Moneda counts in neither.
            return (advances.Where(a => a.Moneda == "USD").Sum(a => a.Saldo), advances.Where(a => a.Moneda == "Bs").Sum(a => a.Saldo), success, message);
        }

        public async Task<(int, bool, string)> RegisterAdvancePay(CxCAdvancePayDto advancePayData, string codCta)
        {
            // An advance starts with Saldo equal to Monto; RegisterDocumentsPay lowers it as the
            // advance is taken.
            var advance = NewRow(advancePayData, SAACXPEntity.Advance, advancePayData.Monto);
            advance.CodCta = codCta;
            var (success, message) = await SaveAsync(async db =>
            {
                // The account is checked inside the save, so a missing CodCta refuses and no
                // advance is written.
                if (!await db.Set<SBCTASEntity>().AnyAsync(c => c.CodCta == codCta))
                {
                    return "Bank account not found";
                }
                db.Add(advance);
                return null;
            });
            // The returned NroUnico is the key that the save assigned.
            return (advance.NroUnico, success, message);
        }

        /// <summary>
        /// Each document receives its amount paid and its withholdings; the advances give what is
        /// taken from them, and the payment row holds the rest.
        /// </summary>
        public async Task<(int, int?, int?, bool, string)> RegisterDocumentsPay(CxCPayDto payData, string codCta)
        {
            // The payment's Monto is the cash part: the amounts paid on documents less the amounts
            // taken from advances. Example: documents 300 and 200 with an advance of 150 give 350.
            var payment = NewRow(payData, SAACXPEntity.Payment, payData.Documents.Sum(d => d.Abono) - payData.Advances.Sum(a => a.Abono));
            // Saldo is set to 0 because NewRow starts it at the amount, so the payment never shows
            // among rows with an open balance.
            payment.Saldo = 0;
            payment.CodCta = codCta;
            int? numfac = null, numnd = null;
            var (success, message) = await SaveAsync(async db =>
            {
                db.Add(payment);
                // Advances follow the same path as documents: their Saldo is lowered by Abono, and
                // an application row records it.
                foreach (var paid in payData.Documents.Concat(payData.Advances))
                {
                    // Only the withholdings that are present; each adds its Monto to what the
                    // document's balance must cover.
                    var withholdings = new[] { (SAACXPEntity.IVAWithholding, paid.RetencionIVA), (SAACXPEntity.ISLRWithholding, paid.RetencionISLR) }.Where(w => w.Item2 is not null).ToList();
                    var document = await db.Set<SAACXPEntity>().FindAsync(paid.NroUnico);
                    // Abono and the withholdings together must fit within the balance. Example:
                    // Saldo 100, Abono 84 and an IVA withholding of 16 are accepted and leave 0;
                    // Abono 90 with the same withholding is refused.
                    var refusal = Lower(document, paid.Abono + withholdings.Sum(w => w.Item2!.Monto));
                    if (refusal is not null)
                    {
                        // Returning here drops the payment and every balance lowered so far in the
                        // loop.
                        return refusal;
                    }
                    // The application row records only Abono; the withholdings become their own
                    // rows below, pointing at the document through NroUnicoDoc.
                    db.Add(new SAACXPApplicationEntity { Pago = payment, NroUnicoDoc = paid.NroUnico, Monto = paid.Abono });
                    foreach (var (type, withholding) in withholdings)
                    {
                        // A number already used by a saved row of the same type refuses the whole
                        // payment; IVA and ISLR numbers are checked separately.
                        if (await db.Set<SAACXPEntity>().AnyAsync(r => r.TipoCxP == type && r.NumeroR == withholding!.NumeroR))
                        {
                            return $"Withholding number {withholding!.NumeroR} is already used";
                        }
                        // The withholding takes the document's Moneda, NumeroR also serves as its
                        // NumeroD, and its Saldo stays 0.
                        db.Add(new SAACXPEntity { CodProv = payData.CodProv, TipoCxP = type, NumeroD = withholding!.NumeroR, NumeroR = withholding.NumeroR, Fecha = payData.Fecha, Monto = withholding.Monto, Moneda = document!.Moneda, NroUnicoDoc = paid.NroUnico });
                    }
                }
                // A zero or negative DiferenciaCambiaria writes no extra row.
                if (payData.DiferenciaCambiaria > 0)
                {
                    var difference = NewRow(payData, payData.DiferenciaComoFactura ? SAACXPEntity.Invoice : SAACXPEntity.DebitNote, payData.DiferenciaCambiaria);
                    // The new number replaces the NumeroD that NewRow copied from the payment
                    // data.
                    difference.NumeroD = await _correlatives.GetNextCorrel(payData.DiferenciaComoFactura ? "NumFac" : "NumND");
                    // Only the counter that was drawn gets a number back; the other stays null.
                    numfac = payData.DiferenciaComoFactura ? int.Parse(difference.NumeroD) : null;
                    numnd = payData.DiferenciaComoFactura ? null : int.Parse(difference.NumeroD);
                    db.Add(difference);
                }
                return null;
            });
            return (payment.NroUnico, numfac, numnd, success, message);
        }

        public async Task<(int, int?, bool, string)> RegisterDebitNote(CxCPayDto payData)
        {
            // A standalone debit note: it raises what is owed by Monto, starts with Saldo equal to
            // it, and applies to no document.
            var note = NewRow(payData, SAACXPEntity.DebitNote, payData.Monto);
            var (success, message) = await SaveAsync(async db =>
            {
                note.NumeroD = await _correlatives.GetNextCorrel("NumND");
                db.Add(note);
                return null;
            });
            // The number is parsed only on success; a failed call returns null for it.
            return (note.NroUnico, success ? int.Parse(note.NumeroD) : null, success, message);
        }

        public async Task<(int, bool, string)> RegisterCreditNote(RegisterInvoiceDto invoice)
        {
            // The credit note's own NumeroD comes from the input, its NroUnicoDoc is the invoice,
            // and its Saldo stays 0.
            var note = new SAACXPEntity { TipoCxP = SAACXPEntity.CreditNote, NumeroD = invoice.NumeroD, Descrip = invoice.Descrip, Fecha = invoice.Fecha, Monto = invoice.Monto, NroUnicoDoc = invoice.NroUnico };
            var (success, message) = await SaveAsync(async db =>
            {
                // Provider and currency are taken from the document found here, because
                // RegisterInvoiceDto carries neither.
                var document = await db.Set<SAACXPEntity>().FindAsync(invoice.NroUnico);
                // A note larger than the document's balance is refused. Example: with a balance of
                // 40, a note of 50 is refused.
                var refusal = Lower(document, invoice.Monto);
                if (refusal is not null)
                {
                    return refusal;
                }
                (note.CodProv, note.Moneda) = (document!.CodProv, document.Moneda);
                db.Add(note);
                return null;
            });
            return (note.NroUnico, success, message);
        }

        /// <summary>
        /// The rows up to dateTo give the balance after each; those from dateFrom are returned.
        /// </summary>
        public async Task<(ICollection<AccountStateDto>, bool, string)> GetAccountState(string codProv, DateTime dateFrom, DateTime dateTo)
        {
            // Every row up to dateTo is read, including those before dateFrom, so the opening
            // balance is right; rows with the same Fecha are ordered by NroUnico.
            var (rows, success, message) = await ListAsync<SAACXPEntity>(q => q.Where(r => r.CodProv == codProv && r.Fecha <= dateTo).OrderBy(r => r.Fecha).ThenBy(r => r.NroUnico));
            decimal balance = 0;
            var transactions = new List<AccountStateDto>();
            foreach (var row in rows)
            {
                // FAC and ND add, and every other type subtracts. Example: FAC 100, then PAG 60,
                // then RIVA 16 give balances of 100, 40 and 24.
                balance += row.TipoCxP is SAACXPEntity.Invoice or SAACXPEntity.DebitNote ? row.Monto : -row.Monto;
                // Rows before dateFrom move the balance but are not returned.
                if (row.Fecha >= dateFrom)
                {
                    var transaction = ToDto<AccountStateDto>(row);
                    // This replaces the row's own Saldo, which ToDto copied, with the running
                    // balance.
                    transaction.Saldo = balance;
                    transactions.Add(transaction);
                }
            }
            return (transactions, success, message);
        }

        public async Task<(ICollection<WithholdingDto>, bool, string)> GetIVAWithholdingsByCodProv(string codProv)
        {
            return await GetWithholdings(codProv, SAACXPEntity.IVAWithholding);
        }

        public async Task<(ICollection<WithholdingDto>, bool, string)> GetISLRWithholdingsByCodProv(string codProv)
        {
            return await GetWithholdings(codProv, SAACXPEntity.ISLRWithholding);
        }

        public async Task<(bool, string)> ReverseIVAWithholding(string numeroR)
        {
            return await ReverseWithholding(SAACXPEntity.IVAWithholding, numeroR);
        }

        public async Task<(bool, string)> ReverseISLRWithholding(string numeroR)
        {
            return await ReverseWithholding(SAACXPEntity.ISLRWithholding, numeroR);
        }

        public bool VerifyAvailabilityOfTheIVAWithholdingNumber(string number)
        {
            return IsWithholdingNumberFree(SAACXPEntity.IVAWithholding, number);
        }

        public bool VerifyAvailabilityOfTheISLRWithholdingNumber(string number)
        {
            return IsWithholdingNumberFree(SAACXPEntity.ISLRWithholding, number);
        }

        public async Task<(DocumentDetailedDto?, bool, string)> GetInvoicesDetail(int nrounico)
        {
            try
            {
                using var db = NewContext();
                var document = await db.Set<SAACXPEntity>().FindAsync(nrounico);
                if (document is null)
                {
                    return (null, false, "Document not found");
                }
                var detail = ToDto<DocumentDetailedDto>(document);
                detail.Descrip = document.Descrip;
                // First come the rows that name the document in NroUnicoDoc, such as credit notes
                // and withholdings, with their own Saldo.
                detail.Applied.AddRange((await db.Set<SAACXPEntity>().Where(r => r.NroUnicoDoc == nrounico).ToListAsync()).Select(ToDto<AccountStateDto>));
                // Then comes each payment application, shown with the payment's number and date
                // but with the amount applied to this document; its Saldo stays 0.
                detail.Applied.AddRange(await db.Set<SAACXPApplicationEntity>().Where(a => a.NroUnicoDoc == nrounico)
                    .Select(a => new AccountStateDto { NroUnico = a.Pago.NroUnico, TipoCxP = a.Pago.TipoCxP, NumeroD = a.Pago.NumeroD, Fecha = a.Pago.Fecha, Monto = a.Monto }).ToListAsync());
                return (detail, true, string.Empty);
            }
            catch (Exception e)
            {
                return (null, false, ErrorMessage(e));
            }
        }

        public async Task<(bool, string)> UpdateInvoice(DocumentDetailedDto document)
        {
            return await SaveAsync(async db =>
            {
                // Only NumeroD, Fecha and Descrip change; Monto, Saldo and the rest of the input
                // are ignored.
                var row = await db.Set<SAACXPEntity>().FindAsync(document.NroUnico);
                if (row is null)
                {
                    return "Document not found";
                }
                (row.NumeroD, row.Fecha, row.Descrip) = (document.NumeroD, document.Fecha, document.Descrip);
                return null;
            });
        }

        private static T ToDto<T>(SAACXPEntity row) where T : AccountStateDto, new()
        {
            // Saldo is the stored balance; GetAccountState overwrites it with the running one.
            return new T { NroUnico = row.NroUnico, TipoCxP = row.TipoCxP, NumeroD = row.NumeroD, Fecha = row.Fecha, Monto = row.Monto, Saldo = row.Saldo };
        }

        private static SAACXPEntity NewRow(CxCAdvancePayDto data, string type, decimal amount)
        {
            return new SAACXPEntity { CodProv = data.CodProv, TipoCxP = type, NumeroD = data.NumeroD, Descrip = data.Descrip, Fecha = data.Fecha, Monto = amount, Saldo = amount, Moneda = data.Moneda };
        }

        /// <summary>
        /// Lowers the document's balance by amount, or gives why it can't.
        /// </summary>
        private static string? Lower(SAACXPEntity? document, decimal amount)
        {
            // An amount equal to the balance is allowed and leaves Saldo at 0; a missing document
            // is refused before any amount check.
            if (document is null || amount > document.Saldo)
            {
                return document is null ? "Document not found" : $"{amount} is over the balance {document.Saldo} of {document.NumeroD}";
            }
            // The change is made on a tracked entity, so it is written only if the caller's
            // SaveAsync goes on to save.
            document.Saldo -= amount;
            return null;
        }

        private async Task<(ICollection<T>, bool, string)> WithBalanceAsync<T>(Expression<Func<SAACXPEntity, bool>> predicate) where T : InvoicesToPayDto, new()
        {
            // Only rows with Saldo above zero, oldest Fecha first, then by NroUnico.
            var (rows, success, message) = await ListAsync<SAACXPEntity>(q => q.Where(predicate).Where(r => r.Saldo > 0).OrderBy(r => r.Fecha).ThenBy(r => r.NroUnico));
            return (rows.Select(r =>
            {
                var document = ToDto<T>(r);
                // ToDto does not carry Moneda, so it is copied here for InvoicesToPayDto and its
                // subclass.
                document.Moneda = r.Moneda;
                return document;
            }).ToList(), success, message);
        }

        private async Task<(ICollection<WithholdingDto>, bool, string)> GetWithholdings(string codProv, string type)
        {
            // Unlike WithBalanceAsync there is no Saldo filter; rows come in NroUnico order.
            var (rows, success, message) = await ListAsync<SAACXPEntity>(q => q.Where(r => r.CodProv == codProv && r.TipoCxP == type).OrderBy(r => r.NroUnico));
            return (rows.Select(r => new WithholdingDto { NroUnico = r.NroUnico, NroUnicoDoc = r.NroUnicoDoc, NumeroR = r.NumeroR!, Fecha = r.Fecha, Monto = r.Monto }).ToList(), success, message);
        }

        /// <summary>
        /// Removes the withholding and gives its amount back to the document's balance.
        /// </summary>
        private async Task<(bool, string)> ReverseWithholding(string type, string numeroR)
        {
            return await SaveAsync(async db =>
            {
                // Looked up by both type and NumeroR, so the same number can exist once as IVA and
                // once as ISLR.
                var withholding = await db.Set<SAACXPEntity>().FirstOrDefaultAsync(r => r.TipoCxP == type && r.NumeroR == numeroR);
                if (withholding is null)
                {
                    return $"Withholding {numeroR} not found";
                }
                (await db.Set<SAACXPEntity>().FindAsync(withholding.NroUnicoDoc))!.Saldo += withholding.Monto;
                // The document's Saldo has just been raised by the withholding's Monto, from 0
                // back to 16 for example; the raise and the removal are saved together.
                db.Remove(withholding);
                return null;
            });
        }

        private bool IsWithholdingNumberFree(string type, string number)
        {
            // Synchronous and outside any try, so a database error is thrown to the caller instead
            // of becoming a message.
            using var db = NewContext();
            return !db.Set<SAACXPEntity>().Any(r => r.TipoCxP == type && r.NumeroR == number);
        }
    }
}
