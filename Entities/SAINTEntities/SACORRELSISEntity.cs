/*
 * A row of table SACORRELSIS: a Value stored under the key FieldName.
 */
namespace Entities.SAINTEntities
{
    public class SACORRELSISEntity
    {
        public string FieldName { get; set; } = string.Empty;
        public int Value { get; set; }
    }
}
