/*
 * A row of table SASERI keyed by CodProd, NroSerial and CodUbic together.
 */
namespace Entities.SAINTEntities
{
    public class SASERIEntity
    {
        public string CodProd { get; set; } = string.Empty;
        public string NroSerial { get; set; } = string.Empty;
        public string CodUbic { get; set; } = string.Empty;
    }
}
