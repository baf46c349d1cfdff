/*
 * A row of table SAPROV keyed by CodProv, the code that SAACXP rows carry.
 */
namespace Entities.SAINTEntities
{
    public class SAPROVEntity
    {
        public string CodProv { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public decimal Saldo { get; set; }
    }
}
