/*
 * A row of table SSFIELDPERM keyed by CodUsua, TableName and FieldName together, so each such
 * triple has one row of three integers.
 */
namespace Entities.SAINTEntities
{
    public class SSFIELDPERMEntity
    {
        public string CodUsua { get; set; } = string.Empty;
        public string TableName { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public int Permiso { get; set; }
        public int LeerRegProp { get; set; }
        public int LeerTodos { get; set; }
    }
}
