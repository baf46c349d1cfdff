namespace Entities.APPDtos.CXC
{
    public class CxCPayDto
    {
    }
}
