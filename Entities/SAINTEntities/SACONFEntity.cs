/*
 * A row of table SACONF; AppDbContext sets no key for it, so EF Core takes Id as its key.
 */
namespace Entities.SAINTEntities
{
    public class SACONFEntity
    {
        public int Id { get; set; }
        public decimal TasaCambio { get; set; }
        public short TipoCambio { get; set; }
        public bool TipoOperRequerido { get; set; }
        public string MesActual { get; set; } = string.Empty;
    }
}
