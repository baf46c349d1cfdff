/*
 * A row of table SAVEND, keyed by CodVend, with a Descrip.
 */
namespace Entities.SAINTEntities
{
    public class SAVENDEntity
    {
        public string CodVend { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
    }
}
