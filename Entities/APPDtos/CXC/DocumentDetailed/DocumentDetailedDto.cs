namespace Entities.APPDtos.CXC.DocumentDetailed
{
    /// <summary>
    /// A document with the rows applied to it: notes, withholdings and payments.
    /// </summary>
    public class DocumentDetailedDto : AccountStateDto
    {
        public string? Descrip { get; set; }
        public List<AccountStateDto> Applied { get; set; } = new();
    }
}
