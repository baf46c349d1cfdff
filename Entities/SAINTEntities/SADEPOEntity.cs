namespace Entities.SAINTEntities
{
    public class SADEPOEntity
    {
        public string CodUbic { get; set; } = string.Empty;
    }
}
