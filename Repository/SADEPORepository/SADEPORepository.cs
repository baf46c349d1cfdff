/*
 * Reads warehouses through the base helpers and wraps the lists in ObservableCollection for the
 * callers.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;
using System.Collections.ObjectModel;

namespace Repository.SADEPORepository
{
    public class SADEPORepository : RepositoryBase, ISADEPORepository
    {
        public SADEPORepository(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        public async Task<(ObservableCollection<SADEPOEntity>, int)> GetAllActiveWarehouses(int skip, string filter)
        {
            var (warehouses, total) = await PageAsync<SADEPOEntity>(q => q
                .Where(d => d.Activo == 1 && (string.IsNullOrEmpty(filter) || d.CodUbic.Contains(filter) || d.Descrip.Contains(filter)))
                .OrderBy(d => d.CodUbic), skip, 30);
            return (new ObservableCollection<SADEPOEntity>(warehouses), total);
        }

        public async Task<(ObservableCollection<SADEPOEntity>, bool, string)> GetAllActiveWarehousesByBranchID(int branchID)
        {
            // Active warehouses of one branch, ordered by code, with no paging.
            var (warehouses, success, message) = await ListAsync<SADEPOEntity>(q => q.Where(d => d.Activo == 1 && d.BranchID == branchID).OrderBy(d => d.CodUbic));
            return (new ObservableCollection<SADEPOEntity>(warehouses), success, message);
        }

        public async Task<(SADEPOEntity?, bool, string)> SearchByCodDepo(string codDepo)
        {
            return await FindOneAsync<SADEPOEntity>(d => d.CodUbic == codDepo, "Warehouse not found");
        }
    }
}
