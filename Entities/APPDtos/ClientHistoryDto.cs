/*
 * Carries TipoFac, NumeroD, Fecha and Total, fields that SAFACTEntity also has, and no behavior.
 */
namespace Entities.APPDtos
{
    public class ClientHistoryDto
    {
        public string TipoFac { get; set; } = string.Empty;
        public string NumeroD { get; set; } = string.Empty;
        public DateTime Fecha { get; set; }
        public decimal Total { get; set; }
    }
}
