namespace Entities.SAINTEntities
{
    public class SACONFEntity
    {
        public int Id { get; set; }
    }
}
