namespace Entities.APPDtos.CXC
{
    public class PendingDocumentsDto
    {
    }
}
