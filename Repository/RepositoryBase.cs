/*
 * Shared data-access helpers on AppDbContext for the repositories. Apart from PageAsync, whose
 * errors PageWithTotalAsync catches, each query and write helper reports failure in its result
 * rather than throwing. Writes go through SaveAsync, where a callback makes tracked changes and
 * may veto the save; deletes go through DeleteAsync as one set-based statement.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;

namespace Repository
{
    /// <summary>
    /// Opens a short-lived context per call, and turns an exception into its message (the inner
    /// exception's when there is one) for the (…, bool success, string message) results.
    /// </summary>
    public abstract class RepositoryBase
    {
        private readonly DbContextOptions<AppDbContext> _options;

        protected RepositoryBase(DbContextOptions<AppDbContext> options)
        {
            _options = options;
        }

        /// <summary>
        /// Each call gets its own context, so tracked changes never carry over between calls;
        /// callers dispose it with using.
        /// </summary>
        protected AppDbContext NewContext()
        {
            return new AppDbContext(_options);
        }

        protected static string ErrorMessage(Exception e)
        {
            // Only one level is unwrapped, so the inner exception's own inner exception is never
            // reached.
            return e.InnerException is null ? e.Message : e.InnerException.Message;
        }

        protected async Task<(bool, string)> SaveAsync(Action<AppDbContext> change)
        {
            // This form never refuses, so its result fails only when change or the save throws.
            return await SaveAsync(db =>
            {
                change(db);
                return Task.FromResult<string?>(null);
            });
        }

        /// <summary>
        /// Saves what change does, unless it returns a refusal: then nothing is written and the
        /// refusal is the message.
        /// </summary>
        protected async Task<(bool, string)> SaveAsync(Func<AppDbContext, Task<string?>> change)
        {
            try
            {
                using var db = NewContext();
                var refusal = await change(db);
                // On refusal the context is disposed without saving, so any rows or balances the
                // callback changed before refusing are dropped.
                if (refusal is not null)
                {
                    return (false, refusal);
                }
                await db.SaveChangesAsync();
                return (true, string.Empty);
            }
            catch (Exception e)
            {
                return (false, ErrorMessage(e));
            }
        }

        protected async Task<(bool, string)> DeleteAsync<T>(Expression<Func<T, bool>> predicate, string notFound) where T : class
        {
            try
            {
                using var db = NewContext();
                // ExecuteDeleteAsync runs the delete in the database directly, with no tracking
                // and no SaveChangesAsync; if zero rows are deleted, the result is notFound.
                return await db.Set<T>().Where(predicate).ExecuteDeleteAsync() > 0 ? (true, string.Empty) : (false, notFound);
            }
            catch (Exception e)
            {
                return (false, ErrorMessage(e));
            }
        }

        protected async Task<(T?, bool, string)> FindOneAsync<T>(Expression<Func<T, bool>> predicate, string notFound) where T : class
        {
            try
            {
                using var db = NewContext();
                // Because of AsNoTracking the returned row is detached, so changing it saves
                // nothing.
                var row = await db.Set<T>().AsNoTracking().FirstOrDefaultAsync(predicate);
                return row is null ? (null, false, notFound) : (row, true, string.Empty);
            }
            catch (Exception e)
            {
                return (null, false, ErrorMessage(e));
            }
        }

        protected async Task<(ICollection<T>, bool, string)> ListAsync<T>(Func<IQueryable<T>, IQueryable<T>> query) where T : class
        {
            try
            {
                using var db = NewContext();
                return (await query(db.Set<T>().AsNoTracking()).ToListAsync(), true, string.Empty);
            }
            catch (Exception e)
            {
                // A failure still gives an empty list, not null.
                return (new List<T>(), false, ErrorMessage(e));
            }
        }

        /// <summary>
        /// Up to take rows of the ordered query from skip, and the total count of its rows.
        /// </summary>
        protected async Task<(List<T>, int)> PageAsync<T>(Func<IQueryable<T>, IQueryable<T>> query, int skip, int take) where T : class
        {
            using var db = NewContext();
            var rows = query(db.Set<T>().AsNoTracking());
            // Skip and Take page the query, and CountAsync counts all of it, in two database round
            // trips. Example: with 45 rows, skip 40 and take 10 give 5 rows and a total of 45.
            return (await rows.Skip(skip).Take(take).ToListAsync(), await rows.CountAsync());
        }

        protected async Task<(ICollection<T>?, int, bool, string)> PageWithTotalAsync<T>(Func<IQueryable<T>, IQueryable<T>> query, int skip, int take) where T : class
        {
            try
            {
                // PageAsync has no catch of its own; this wrapper turns its exceptions into (null,
                // 0, false, message).
                var (rows, total) = await PageAsync(query, skip, take);
                return (rows, total, true, string.Empty);
            }
            catch (Exception e)
            {
                return (null, 0, false, ErrorMessage(e));
            }
        }
    }
}
