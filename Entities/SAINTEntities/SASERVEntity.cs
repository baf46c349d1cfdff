namespace Entities.SAINTEntities
{
    public class SASERVEntity
    {
        public string CodServ { get; set; } = string.Empty;
    }
}
