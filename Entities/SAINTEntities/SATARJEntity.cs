/*
 * A row of table SATARJ keyed by CodTarj, with Descrip and an integer Tipo.
 */
namespace Entities.SAINTEntities
{
    public class SATARJEntity
    {
        public string CodTarj { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public int Tipo { get; set; }
    }
}
