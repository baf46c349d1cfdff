/*
 * Declares provider add, delete, filtered paging and lookup by code, each returning a success flag
 * with a message.
 */
using Entities.SAINTEntities;

namespace Repository.SAPROVRepository
{
    public interface ISAPROVRepository
    {
        Task<(bool success, string message)> AddAsync(SAPROVEntity provider);
        Task<(bool success, string message)> DeleteAsync(string codProv);
        /// <summary>
        /// Saldo must be above zero when onlyWithBalance is set.
        /// </summary>
        Task<(ICollection<SAPROVEntity>? providers, int total, bool success, string message)> GetAllWithFilterAsync(string? filter, bool onlyWithBalance, int skip, int take);
        Task<(SAPROVEntity? provider, bool success, string message)> GetByCodProvAsync(string codProv);
    }
}
