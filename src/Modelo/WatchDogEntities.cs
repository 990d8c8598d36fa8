/*
 * A second database-first EF context, built from the WatchDogEntities connection string and
 * exposing only the OPEWatchEnvios set; like MyClubEntities it throws in OnModelCreating rather
 * than build a Code First model, and its changes are saved separately from the club context.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Sistema_web.Modelo
{
    public class WatchDogEntities : DbContext
    {
        public WatchDogEntities()
            : base("name=WatchDogEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<OPEWatchEnvios> OPEWatchEnvios { get; set; }
    }
}
