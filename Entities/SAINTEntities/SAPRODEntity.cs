/*
 * A row of table SAPROD keyed by CodProd, with Existen and Comprom like SAEXIS rows but without a
 * CodUbic, and three price columns.
 */
namespace Entities.SAINTEntities
{
    public class SAPRODEntity
    {
        public string CodProd { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public short Activo { get; set; }
        public decimal Existen { get; set; }
        public decimal Comprom { get; set; }
        public decimal Precio1 { get; set; }
        public decimal Precio2 { get; set; }
        public decimal Precio3 { get; set; }
    }
}
