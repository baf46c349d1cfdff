/*
 * A row of table SBCTAS keyed by CodCta; RegisterAdvancePay refuses any CodCta that is missing
 * here.
 */
namespace Entities.SAINTEntities
{
    public class SBCTASEntity
    {
        public string CodCta { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public short EsBanco { get; set; }
    }
}
