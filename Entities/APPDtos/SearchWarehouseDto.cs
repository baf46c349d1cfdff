namespace Entities.APPDtos
{
    public class SearchWarehouseDto
    {
    }
}
