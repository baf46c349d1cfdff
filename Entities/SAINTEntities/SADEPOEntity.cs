/*
 * A row of table SADEPO, keyed by CodUbic alone, so BranchID is no part of its key.
 */
namespace Entities.SAINTEntities
{
    public class SADEPOEntity
    {
        public string CodUbic { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public short Activo { get; set; }
        public int BranchID { get; set; }
    }
}
