namespace Entities.APPDtos.CXC
{
    public class RegisterInvoiceDto
    {
    }
}
