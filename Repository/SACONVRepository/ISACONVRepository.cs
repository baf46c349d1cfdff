/*
 * Declares the lookup of one covenant by its code, with status and message.
 */
using Entities.SAINTEntities;

namespace Repository.SACONVRepository
{
    public interface ISACONVRepository
    {
        Task<(SACONVEntity? covenant, bool success, string message)> SearchCovenantByCodConv(string codConv);
    }
}
