/*
 * Reads users and field permissions, each call opening and disposing its own context. The login
 * check compares the credential's user name with the user code and the password with the stored
 * value.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;
using System.Net;

namespace Repository.SSUSRSRepository
{
    public class SSUSRSRepository : RepositoryBase, ISSUSRSRepository
    {
        public SSUSRSRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<SSUSRSEntity?> GetUserByCodProd(string codUsua)
        {
            using var db = NewContext();
            // AsNoTracking returns a detached entity, so edits to it are not saved through this
            // context.
            return await db.Set<SSUSRSEntity>().AsNoTracking().FirstOrDefaultAsync(u => u.CodUsua == codUsua);
        }

        /// <summary>
        /// 1 when the user exists and the password matches, 0 with a message when not, -1 with the
        /// error when the database fails.
        /// </summary>
        public async Task<(int, string)> VerificateLogin(NetworkCredential credential)
        {
            try
            {
                using var db = NewContext();
                var user = await db.Set<SSUSRSEntity>().AsNoTracking().FirstOrDefaultAsync(u => u.CodUsua == credential.UserName);
                // The password is compared by plain string equality with the stored value.
                return user is null ? (0, "Unknown user") : user.Password == credential.Password ? (1, string.Empty) : (0, "Wrong password");
            }
            catch (Exception e)
            {
                return (-1, ErrorMessage(e));
            }
        }

        public async Task<ICollection<(int, int, int)>> GetUserFieldsPermisologyAsync(string codUsua, string tableName)
        {
            using var db = NewContext();
            // Rows are sorted by field name so the tuples come back in a stable order.
            var rows = await db.Set<SSFIELDPERMEntity>().Where(p => p.CodUsua == codUsua && p.TableName == tableName).OrderBy(p => p.FieldName).ToListAsync();
            // Field names are dropped; each tuple holds only the permission, own-record read and
            // read-all values.
            return rows.Select(p => (p.Permiso, p.LeerRegProp, p.LeerTodos)).ToList();
        }
    }
}
