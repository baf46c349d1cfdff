/*
 * A row of table SACLIE keyed by CodClie; the string? fields map to nullable columns, and CodClie
 * and Descrip start as empty strings.
 */
namespace Entities.SAINTEntities
{
    public class SACLIEEntity
    {
        public string CodClie { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public string? Direc1 { get; set; }
        public string? Direc2 { get; set; }
        public string? Telef { get; set; }
        public string? Movil { get; set; }
        public string? Email { get; set; }
        public string? DescOrder { get; set; }
        public decimal Saldo { get; set; }
    }
}
