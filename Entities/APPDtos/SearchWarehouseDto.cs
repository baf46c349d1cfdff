/*
 * Carries CodUbic and Descrip as SADEPOEntity does, plus Existen as SAEXISEntity does.
 */
namespace Entities.APPDtos
{
    public class SearchWarehouseDto
    {
        public string CodUbic { get; set; } = string.Empty;
        public string Descrip { get; set; } = string.Empty;
        public decimal Existen { get; set; }
    }
}
