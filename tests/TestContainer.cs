/*
 * Builds, for each test class instance, the Autofac container from the program's services module,
 * pointed at a new .db file named by a GUID in the temp folder, and offers helpers to resolve
 * services, open a context on that file and seed rows.
 */
using Autofac;
using Repository;
using Services;

namespace Tests
{
    /// <summary>
    /// The container as the program builds it, with the module, over a new database file.
    /// </summary>
    public abstract class TestContainer
    {
        protected readonly IContainer Container;

        protected TestContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule(new ServicesModule($"Data Source={Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")}"));
            Container = builder.Build();
        }

        protected T Resolve<T>() where T : notnull
        {
            return Container.Resolve<T>();
        }

        protected AppDbContext Database()
        {
            // Reuses the options registered in the container, so seeded rows and resolved services
            // see the same file.
            return new AppDbContext(Resolve<Microsoft.EntityFrameworkCore.DbContextOptions<AppDbContext>>());
        }

        protected void Seed(params object[] rows)
        {
            using var db = Database();
            db.AddRange(rows);
            // Each call uses and disposes its own context, so services later read the rows through
            // their own contexts.
            db.SaveChanges();
        }
    }
}
