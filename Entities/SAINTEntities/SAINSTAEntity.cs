/*
 * A row of table SAINSTA, keyed by the integer CodInst.
 */
namespace Entities.SAINTEntities
{
    public class SAINSTAEntity
    {
        public int CodInst { get; set; }
        public string OrderByField { get; set; } = string.Empty;
    }
}
