/*
 * Declares reads of a current and a next value, each selected by a field name.
 */
using Entities.SAINTEntities;

namespace Services.SACORRELSISService
{
    public interface ISACORRELSISService
    {
        Task<string> GetCurrentCorrel(string fieldName);
        Task<string> GetNextCorrel(string fieldName);
    }
}
