/*
 * Declares login verification, setting the current user, and synchronous reads of that user's
 * branch, warehouse and level, plus field permissions.
 */
using Entities.SAINTEntities;
using System.Net;

namespace Services.SSUSRSService
{
    public interface ISSUSRSService
    {
        /// <summary>
        /// Returns a numeric status with a message instead of a success flag.
        /// </summary>
        Task<(int status, string message)> VerificationLogin(NetworkCredential credential);
        Task SetCurrentUser(string codUsua);
        /// <summary>
        /// These reads are synchronous and nullable, so they can return null when no current user
        /// has been set.
        /// </summary>
        SSUSRSEntity? GetCurrentUser();
        int? GetCurrentUserBranchID();
        string? GetCurrentUserBranchName();
        string? GetCurrentWorkstationWarehouse();
        string? GetUserLevel();
        Task<ICollection<(int Permiso, int LeerRegProp, int LeerTodos)>> GetUserFieldsPermisologyAsync(string tableName);
    }
}
