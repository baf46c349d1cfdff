namespace Entities.SAINTEntities
{
    public class SATARJEntity
    {
        public string CodTarj { get; set; } = string.Empty;
    }
}
