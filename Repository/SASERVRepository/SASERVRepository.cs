/*
 * Reads services without tracking, by code, description substring or as an active page wrapped in
 * ObservableCollection.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;
using System.Collections.ObjectModel;

namespace Repository.SASERVRepository
{
    public class SASERVRepository : RepositoryBase, ISASERVRepository
    {
        public SASERVRepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public ICollection<SASERVEntity> FindByCodServ(string codServ)
        {
            using var db = NewContext();
            // A list, so an unknown code yields an empty one.
            return db.Set<SASERVEntity>().AsNoTracking().Where(s => s.CodServ == codServ).ToList();
        }

        public ICollection<SASERVEntity> FindByDescrip(string descrip)
        {
            using var db = NewContext();
            return db.Set<SASERVEntity>().AsNoTracking().Where(s => s.Descrip.Contains(descrip)).OrderBy(s => s.CodServ).ToList();
        }

        public async Task<(ObservableCollection<SASERVEntity>, int)> GetAllActiveServices(int skip, string? filter)
        {
            var (services, total) = await PageAsync<SASERVEntity>(q => q
                .Where(s => s.Activo == 1 && (string.IsNullOrEmpty(filter) || s.CodServ.Contains(filter) || s.Descrip.Contains(filter)))
                .OrderBy(s => s.CodServ), skip, 30);
            return (new ObservableCollection<SASERVEntity>(services), total);
        }
    }
}
