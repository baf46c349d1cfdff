/*
 * Declares batch queries by product and location, one returning a list and one finding a single
 * batch.
 */
using Entities.SAINTEntities;

namespace Services.SALOTEService
{
    public interface ISALOTEService
    {
        Task<IEnumerable<SALOTEEntity>> GetBatchListByCodProdAndCodUbic(string codProd, string codUbic);
        /// <summary>
        /// Takes the product code as well as the batch number, and returns null when nothing
        /// matches.
        /// </summary>
        Task<SALOTEEntity?> FindBatchByNroLoteAndCodUbic(string codProd, string codUbic, string nroLote);

    }
}
