/*
 * A row of table SAEXIS, keyed by the pair CodProd and CodUbic, with two amounts.
 */
namespace Entities.SAINTEntities
{
    public class SAEXISEntity
    {
        public string CodProd { get; set; } = string.Empty;
        public string CodUbic { get; set; } = string.Empty;
        public decimal Existen { get; set; }
        public decimal Comprom { get; set; }
    }
}
