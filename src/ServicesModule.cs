using Autofac;
using Microsoft.EntityFrameworkCore;
using Repository;

namespace Services
{
    /// <summary>
    /// Joins the layers: the database options from a connection string, and every repository and
    /// every service as their interfaces. Building the container creates the database from the model.
    /// </summary>
    public class ServicesModule : Module
    {
        private readonly string _connectionString;

        public ServicesModule(string connectionString)
        {
            _connectionString = connectionString;
        }

        protected override void Load(ContainerBuilder builder)
        {
            var options = new DbContextOptionsBuilder<AppDbContext>().UseSqlite(_connectionString).Options;
            builder.RegisterInstance(options);
            builder.RegisterAssemblyTypes(typeof(AppDbContext).Assembly).Where(t => t.Name.EndsWith("Repository")).AsImplementedInterfaces();
            builder.RegisterAssemblyTypes(ThisAssembly).Where(t => t.Name.EndsWith("Service")).AsImplementedInterfaces();
            builder.RegisterBuildCallback(_ =>
            {
                using var db = new AppDbContext(options);
                db.Database.EnsureCreated();
            });
        }
    }
}
