/*
 * Records and removes order documents and keeps stock bookkeeping in step with them. Each write
 * goes to the document repository first, and only after it succeeds are the product, existence,
 * lot and serial repositories updated item by item. Insert and delete are mirror images. Insert
 * adds each item's quantity to the committed amounts and removes its serials. Delete passes the
 * negated quantity and adds the serials back, so the same order run through both leaves these
 * counts where they started.
 */
using Entities.SAINTEntities;
using Repository.SAEXISRepository;
using Repository.SAFACTRepository;
using Repository.SALOTERepository;
using Repository.SAPRODRepostiroy;
using Repository.SASERIRepository;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Services.SAFACTService
{
    public class SAFACTService : ISAFACTService
    {
        private readonly SSUSRSService.ISSUSRSService _ssusrsService;
        private readonly ISAFACTRepository _safactRepository;
        private readonly ISAPRODRepository _saprodRepository;
        private readonly ISAEXISRepository _saexisRepository;
        private readonly ISALOTERepository _saloteRepository;
        private readonly ISASERIRepository _saseriRepository;

        public SAFACTService(ISAFACTRepository safactRepository, ISAPRODRepository saprodRepository, ISAEXISRepository saexisRepository, ISALOTERepository saloteRepository, ISASERIRepository saseriRepository, SSUSRSService.ISSUSRSService ssusrsService)
        {
            _safactRepository = safactRepository;
            _saprodRepository = saprodRepository;
            _saexisRepository = saexisRepository;
            _saloteRepository = saloteRepository;
            _saseriRepository = saseriRepository;
            _ssusrsService = ssusrsService;
        }

        public async Task<(bool, string)> DeleteInvoiceFile(SAFACTEntity safact)
        {
            // The document goes first, so a failed delete changes no stock or serial.
            var response = await _safactRepository.DeleteInvoiceFile(safact.NumeroD, safact.TipoFac);
            if (!response.Item1)
                return (false, response.Item2);
            // Negating the quantity undoes the insert: an item of Cantidad 5 committed +5 there
            // and is reduced by 5 here, both product-wide and at its CodUbic.
            foreach (var invoiceItem in safact.InvoiceItems)
            {
                // Only items with EsServ 0 touch committed amounts or lots; other items are
                // skipped entirely.
                if (invoiceItem.EsServ == 0)
                {
                    await _saprodRepository.SumCommittedAmmount(invoiceItem.CodItem, (invoiceItem.Cantidad * -1));
                    await _saexisRepository.ModifyCommittedAmount(invoiceItem.CodItem, (invoiceItem.Cantidad * -1), invoiceItem.CodUbic);

                    // Lot quantities are adjusted only for lot-tracked items that are not
                    // serialised; serialised goods go through the serial loop below.
                    if (invoiceItem.DEsLote == 1 && invoiceItem.DEsSeri == 0)
                    {
                        await _saloteRepository.DischargeBranchsExistence(invoiceItem.CodItem, (invoiceItem.Cantidad * -1), invoiceItem.CodUbic, invoiceItem.NroLote);
                    }
                }
            }

            // Serials taken by the order are put back.
            if (safact.Serials.Count > 0)
            {
                foreach (var serial in safact.Serials)
                {
                    await _saseriRepository.AddSerial(serial.CodItem, serial.NroSerial, serial.CodUbic);
                }
            }
            return (true, "errorMessage");
        }

        /// <summary>
        /// Queries document type "E" for the current user's branch, using branch 0 when the user
        /// has none, with the paging offset and filter passed through.
        /// </summary>
        public (ICollection<SAFACTEntity>?, int) GetAllDocumentsByDocumentTypeAndFilter(string tipoFac, int skip, string filter)
        {
            return _safactRepository.GetAllDocumentsByDocumentTypeAndFilter("E", _ssusrsService.GetCurrentUserBranchID() ?? 0, skip, filter);
        }

        public SAFACTEntity GetDocumentsByDocumentTypeAndInvoiceNumber(string tipoFac, string numeroD)
        {
            return _safactRepository.GetDocumentsByDocumentTypeAndInvoiceNumber(tipoFac, numeroD);
        }

        /// <summary>
        /// Inserts the document, then commits stock and takes serials; a failed insert changes
        /// nothing.
        /// </summary>
        public async Task<(bool, string)> InsertNewOrder(SAFACTEntity safact)
        {
            var response = await _safactRepository.InsertNewInvoiceFile(safact);
            if (!response.Item1)
                return (false, response.Item2);
            // Each call is awaited before the next, and the steps match those in DeleteInvoiceFile
            // with the sign of Cantidad flipped.
            foreach (var invoiceItem in safact.InvoiceItems)
            {
                if (invoiceItem.EsServ == 0)
                {
                    await _saprodRepository.SumCommittedAmmount(invoiceItem.CodItem, invoiceItem.Cantidad);
                    await _saexisRepository.ModifyCommittedAmount(invoiceItem.CodItem, invoiceItem.Cantidad, invoiceItem.CodUbic);

                    if (invoiceItem.DEsLote == 1 && invoiceItem.DEsSeri == 0)
                    {
                        await _saloteRepository.DischargeBranchsExistence(invoiceItem.CodItem, invoiceItem.Cantidad, invoiceItem.CodUbic, invoiceItem.NroLote);
                    }
                }
            }

            if (safact.Serials.Count > 0)
            {
                foreach (var serial in safact.Serials)
                {
                    // Removing a serial here is matched by AddSerial on delete, using the same
                    // item, serial number and location.
                    await _saseriRepository.RemoveSerial(serial.CodItem, serial.NroSerial, serial.CodUbic);
                }
            }

            return (true, "errorMessage");
        }
    }
}
