namespace Entities.SAINTEntities
{
    public class SBCTASEntity
    {
        public string CodCta { get; set; } = string.Empty;
    }
}
