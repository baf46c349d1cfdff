namespace Entities.SAINTEntities
{
    public class SAPRODEntity
    {
        public string CodProd { get; set; } = string.Empty;
        public decimal Existen { get; set; }
    }
}
