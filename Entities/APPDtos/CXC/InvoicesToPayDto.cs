/*
 * Adds the row's Moneda, which WithBalanceAsync copies from the entity, to AccountStateDto.
 */
namespace Entities.APPDtos.CXC
{
    public class InvoicesToPayDto : AccountStateDto
    {
        public string Moneda { get; set; } = "USD";
    }
}
