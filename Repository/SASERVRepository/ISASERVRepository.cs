/*
 * Declares service lookups by code or description and an observable page of active services with
 * its total.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Repository.SASERVRepository
{
    public interface ISASERVRepository
    {
        ICollection<SASERVEntity> FindByCodServ(string codServ);
        ICollection<SASERVEntity> FindByDescrip(string descrip);
        Task<(ObservableCollection<SASERVEntity> services, int total)> GetAllActiveServices(int skip, string? filter);
    }
}
