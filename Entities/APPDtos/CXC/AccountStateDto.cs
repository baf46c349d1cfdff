namespace Entities.APPDtos.CXC
{
    public class AccountStateDto
    {
    }
}
