/*
 * Declares service queries: a paged filtered search and synchronous lookups by code or by
 * description.
 */
using Entities.SAINTEntities;
using System.Collections.ObjectModel;

namespace Services.SASERVService
{
    public interface ISASERVService
    {
        Task<(ObservableCollection<SASERVEntity> services, int count)> GetAllServicesWithFilterAsync(int skip, string filter);
        /// <summary>
        /// Returns a collection rather than a single item, even though it searches by code.
        /// </summary>
        ICollection<SASERVEntity> FindByCodServ(string codServ);
        ICollection<SASERVEntity> FindByDescrip(string descrip);
    }
}
