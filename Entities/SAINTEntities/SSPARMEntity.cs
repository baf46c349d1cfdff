/*
 * A row of table SSPARM keyed by CodUsua, Modulo and Parametro, with an optional Valor.
 */
namespace Entities.SAINTEntities
{
    public class SSPARMEntity
    {
        public string CodUsua { get; set; } = string.Empty;
        public int Modulo { get; set; }
        public int Parametro { get; set; }
        public string? Valor { get; set; }
    }
}
