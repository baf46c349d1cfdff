/*
 * A row of table SASERV keyed by CodServ, with Descrip and a short Activo.
 */
namespace Entities.SAINTEntities
{
    public class SASERVEntity
    {
        public string CodServ { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public short Activo { get; set; }
    }
}
