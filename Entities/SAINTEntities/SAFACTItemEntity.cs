/*
 * A child row of SAFACT in table SAFACTItem, keyed by Id; the key back to its SAFACT row is a
 * shadow property that EF Core adds.
 */
namespace Entities.SAINTEntities
{
    public class SAFACTItemEntity
    {
        public int Id { get; set; }
        public short EsServ { get; set; }
        public string CodItem { get; set; } = string.Empty;
        public decimal Cantidad { get; set; }
        public string CodUbic { get; set; } = string.Empty;
        public short DEsLote { get; set; }
        public short DEsSeri { get; set; }
        public string? NroLote { get; set; }
    }
}
