/*
 * A row of table SAOPER keyed by CodOper, with Descrip and Rango strings.
 */
namespace Entities.SAINTEntities
{
    public class SAOPEREntity
    {
        public string CodOper { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public string Rango { get; set; } = string.Empty;
    }
}
