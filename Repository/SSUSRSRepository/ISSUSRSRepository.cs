/*
 * Declares user queries: lookup by code, a login check with status and message, and per-field
 * permissions.
 */
using Entities.SAINTEntities;
using System.Net;

namespace Repository.SSUSRSRepository
{
    public interface ISSUSRSRepository
    {
        Task<SSUSRSEntity?> GetUserByCodProd(string codUsua);
        Task<(int status, string message)> VerificateLogin(NetworkCredential credential);
        Task<ICollection<(int Permiso, int LeerRegProp, int LeerTodos)>> GetUserFieldsPermisologyAsync(string codUsua, string tableName);
    }
}
