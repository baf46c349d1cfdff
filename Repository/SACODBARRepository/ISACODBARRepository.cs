/*
 * Declares the lookup of every barcode recorded for one product code.
 */
namespace Repository.SACODBARRepository
{
    public interface ISACODBARRepository
    {
        ICollection<string> SearchAllCodBarsByCodProd(string codprod);
    }
}
