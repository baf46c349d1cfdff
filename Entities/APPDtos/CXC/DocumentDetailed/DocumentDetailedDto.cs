namespace Entities.APPDtos.CXC.DocumentDetailed
{
    public class DocumentDetailedDto
    {
    }
}
