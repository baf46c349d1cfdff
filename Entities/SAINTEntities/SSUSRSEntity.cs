/*
 * A row of table SSUSRS keyed by CodUsua, with Password and SData1 strings.
 */
namespace Entities.SAINTEntities
{
    public class SSUSRSEntity
    {
        public string CodUsua { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string SData1 { get; set; } = string.Empty;
    }
}
