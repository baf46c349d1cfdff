/*
 * Declares a lookup of a nullable parameter record selected by user code, module and parameter
 * number.
 */
using Entities.SAINTEntities;

namespace Services.SSPARMService
{
    public interface ISSPARMService
    {
        Task<SSPARMEntity?> GetParmByParameters(string codUsua, int modulo, int parametro);
    }
}
