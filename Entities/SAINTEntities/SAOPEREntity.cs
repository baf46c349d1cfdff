namespace Entities.SAINTEntities
{
    public class SAOPEREntity
    {
        public string CodOper { get; set; } = string.Empty;
    }
}
