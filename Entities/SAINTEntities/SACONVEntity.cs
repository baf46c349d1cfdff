/*
 * A row of table SACONV whose only column, CodConv, is its key.
 */
namespace Entities.SAINTEntities
{
    public class SACONVEntity
    {
        public string CodConv { get; set; } = string.Empty;
    }
}
