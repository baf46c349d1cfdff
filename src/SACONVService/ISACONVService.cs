/*
 * Declares a lookup by code that returns a nullable result.
 */
using Entities.SAINTEntities;

namespace Services.SACONVService
{

    public interface ISACONVService
    {
        Task<(SACONVEntity? covenant, bool success, string message)> SearchCovenantByCodConv(string codConv);
    }
}
