namespace Entities.SAINTEntities
{
    public class SAVENDEntity
    {
        public string CodVend { get; set; } = string.Empty;
    }
}
