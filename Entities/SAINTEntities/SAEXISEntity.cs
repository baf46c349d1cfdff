namespace Entities.SAINTEntities
{
    public class SAEXISEntity
    {
        public string CodProd { get; set; } = string.Empty;
        public string CodUbic { get; set; } = string.Empty;
    }
}
