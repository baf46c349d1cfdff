/*
 * Declares batch reads for a product at a warehouse and the lowering of a batch's quantity by an
 * amount.
 */
using Entities.SAINTEntities;

namespace Repository.SALOTERepository
{
    public interface ISALOTERepository
    {
        Task<IEnumerable<SALOTEEntity>> GetBatchListByCodProdAndCodUbic(string codProd, string codUbic);
        Task<SALOTEEntity?> FindBatchByNroLoteAndCodUbic(string codProd, string codUbic, string nroLote);
        Task DischargeBranchsExistence(string codProd, decimal amount, string codUbic, string? nroLote);
    }
}
