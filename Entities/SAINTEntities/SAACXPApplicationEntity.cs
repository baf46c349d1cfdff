namespace Entities.SAINTEntities
{
    /// <summary>
    /// What a payment gave to a document, or took from an advance.
    /// </summary>
    public class SAACXPApplicationEntity
    {
        public int Id { get; set; }
        public SAACXPEntity Pago { get; set; } = null!;
        public int NroUnicoDoc { get; set; }
        public decimal Monto { get; set; }
    }
}
