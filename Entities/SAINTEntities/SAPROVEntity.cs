namespace Entities.SAINTEntities
{
    public class SAPROVEntity
    {
        public string CodProv { get; set; } = string.Empty;
    }
}
