/*
 * A child row of SAFACT in table SAFACTSerial, keyed by Id and linked through a shadow foreign
 * key.
 */
namespace Entities.SAINTEntities
{
    public class SAFACTSerialEntity
    {
        public int Id { get; set; }
        public string CodItem { get; set; } = string.Empty;
        public string NroSerial { get; set; } = string.Empty;
        public string CodUbic { get; set; } = string.Empty;
    }
}
