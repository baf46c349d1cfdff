/*
 * A row of table SAFACT keyed by TipoFac and NumeroD; AppDbContext makes InvoiceItems and Serials
 * required children, and each of their rows must belong to one SAFACT row.
 */
namespace Entities.SAINTEntities
{
    public class SAFACTEntity
    {
        public string TipoFac { get; set; } = string.Empty;
        public string NumeroD { get; set; } = string.Empty;
        public string? CodClie { get; set; }
        public int BranchID { get; set; }
        public DateTime Fecha { get; set; }
        public decimal Total { get; set; }
        public ICollection<SAFACTItemEntity> InvoiceItems { get; set; } = new List<SAFACTItemEntity>();
        public ICollection<SAFACTSerialEntity> Serials { get; set; } = new List<SAFACTSerialEntity>();
    }
}
