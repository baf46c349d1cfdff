/*
 * Finds the station code registered for the computer running the program.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository.SAESTARepository
{
    public class SAESTARepository : RepositoryBase, ISAESTARepository
    {
        public SAESTARepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// The station registered for this machine's name, or null.
        /// </summary>
        public string? GetCurrentCodEsta()
        {
            using var db = NewContext();
            // Environment.MachineName is read on each call and compared with Equipo; only CodEsta
            // is selected from the matching row.
            return db.Set<SAESTAEntity>().Where(e => e.Equipo == Environment.MachineName).Select(e => e.CodEsta).FirstOrDefault();
        }
    }
}
