/*
 * A row of table SACODBAR, keyed by the pair CodProd and CodBar.
 */
namespace Entities.SAINTEntities
{
    public class SACODBAREntity
    {
        public string CodProd { get; set; } = string.Empty;
        public string CodBar { get; set; } = string.Empty;
    }
}
