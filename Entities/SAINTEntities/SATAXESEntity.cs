namespace Entities.SAINTEntities
{
    public class SATAXESEntity
    {
        public string CodTaxs { get; set; } = string.Empty;
    }
}
