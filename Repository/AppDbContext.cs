/*
 * Maps every entity to a table and key for EF Core. OnModelCreating first registers each entity
 * type with its key and relations, then renames every registered table from its class name, so
 * SAACXPEntity reads and writes table SAACXP. The repositories build a new context from these
 * options for each call.
 */
using Entities.SAINTEntities;
using Microsoft.EntityFrameworkCore;

namespace Repository
{
    /// <summary>
    /// The database: one table per entity, named as the entity less "Entity", keyed by its code.
    /// </summary>
    public class AppDbContext : DbContext
    {
        /// <summary>
        /// The options come from the caller; RepositoryBase passes the same options to each context
        /// it creates.
        /// </summary>
        public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // NroUnico is the key that FindAsync looks rows up by in SAACXPRepository.
            modelBuilder.Entity<SAACXPEntity>().HasKey(e => e.NroUnico);
            // No key is set here, nor for SACONFEntity, so EF Core's convention takes the Id
            // property as the key; the Pago navigation becomes a foreign key to SAACXP.
            modelBuilder.Entity<SAACXPApplicationEntity>();
            modelBuilder.Entity<SACLIEEntity>().HasKey(e => e.CodClie);
            modelBuilder.Entity<SACODBAREntity>().HasKey(e => new { e.CodProd, e.CodBar });
            modelBuilder.Entity<SACONFEntity>();
            modelBuilder.Entity<SACONVEntity>().HasKey(e => e.CodConv);
            modelBuilder.Entity<SACORRELSISEntity>().HasKey(e => e.FieldName);
            modelBuilder.Entity<SADEPOEntity>().HasKey(e => e.CodUbic);
            modelBuilder.Entity<SAESTAEntity>().HasKey(e => e.CodEsta);
            modelBuilder.Entity<SAEXISEntity>().HasKey(e => new { e.CodProd, e.CodUbic });
            modelBuilder.Entity<SAFACTEntity>().HasKey(e => new { e.TipoFac, e.NumeroD });
            // Items and serials have no property that points back, so EF Core adds shadow foreign
            // key columns for TipoFac and NumeroD; IsRequired makes each child need a parent.
            modelBuilder.Entity<SAFACTEntity>().HasMany(e => e.InvoiceItems).WithOne().IsRequired();
            modelBuilder.Entity<SAFACTEntity>().HasMany(e => e.Serials).WithOne().IsRequired();
            modelBuilder.Entity<SAINSTAEntity>().HasKey(e => e.CodInst);
            modelBuilder.Entity<SALOTEEntity>().HasKey(e => new { e.CodProd, e.CodUbic, e.NroLote });
            modelBuilder.Entity<SAOPEREntity>().HasKey(e => e.CodOper);
            modelBuilder.Entity<SAPRODEntity>().HasKey(e => e.CodProd);
            modelBuilder.Entity<SAPROVEntity>().HasKey(e => e.CodProv);
            modelBuilder.Entity<SASERIEntity>().HasKey(e => new { e.CodProd, e.NroSerial, e.CodUbic });
            modelBuilder.Entity<SASERVEntity>().HasKey(e => e.CodServ);
            modelBuilder.Entity<SATARJEntity>().HasKey(e => e.CodTarj);
            modelBuilder.Entity<SATAXESEntity>().HasKey(e => e.CodTaxs);
            modelBuilder.Entity<SAVENDEntity>().HasKey(e => e.CodVend);
            modelBuilder.Entity<SBCTASEntity>().HasKey(e => e.CodCta);
            modelBuilder.Entity<SSFIELDPERMEntity>().HasKey(e => new { e.CodUsua, e.TableName, e.FieldName });
            modelBuilder.Entity<SSPARMEntity>().HasKey(e => new { e.CodUsua, e.Modulo, e.Parametro });
            modelBuilder.Entity<SSUSRSEntity>().HasKey(e => e.CodUsua);
            // Runs after all registrations so that every entity type is renamed; Replace removes
            // each "Entity" in the name, which gives SAACXPApplication, for example.
            foreach (var entity in modelBuilder.Model.GetEntityTypes())
            {
                entity.SetTableName(entity.ClrType.Name.Replace("Entity", string.Empty));
            }
        }
    }
}
