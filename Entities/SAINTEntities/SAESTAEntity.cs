/*
 * A row of table SAESTA, keyed by CodEsta, with an Equipo column.
 */
namespace Entities.SAINTEntities
{
    public class SAESTAEntity
    {
        public string CodEsta { get; set; } = string.Empty;
        public string Equipo { get; set; } = string.Empty;
    }
}
