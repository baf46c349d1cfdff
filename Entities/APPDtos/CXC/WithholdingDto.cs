/*
 * One RIVA or RISLR row as GetWithholdings lists it; NroUnicoDoc is the document it lowers.
 */
namespace Entities.APPDtos.CXC
{
    public class WithholdingDto
    {
        public int NroUnico { get; set; }
        public int? NroUnicoDoc { get; set; }
        public string NumeroR { get; set; } = string.Empty;
        public DateTime Fecha { get; set; }
        public decimal Monto { get; set; }
    }
}
