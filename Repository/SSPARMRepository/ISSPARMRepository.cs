/*
 * Declares a parameter lookup by user, module and parameter number.
 */
using Entities.SAINTEntities;

namespace Repository.SSPARMRepository
{
    public interface ISSPARMRepository
    {
        Task<SSPARMEntity?> GetParmByParameters(string codUsua, int modulo, int parametro);
    }
}
