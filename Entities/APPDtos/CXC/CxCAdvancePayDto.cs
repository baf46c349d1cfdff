namespace Entities.APPDtos.CXC
{
    public class CxCAdvancePayDto
    {
    }
}
