using System.Linq;
using App.Entities.Common;
using Microsoft.EntityFrameworkCore;

namespace App.Entities
{
    /// <summary>
    /// Registers every entity of this assembly and applies its configurations; the caller picks
    /// the database through the options.
    /// </summary>
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            var entityTypes = typeof(IEntity).Assembly.GetExportedTypes()
                .Where(t => t.IsClass && !t.IsAbstract && typeof(IEntity).IsAssignableFrom(t));
            foreach (var type in entityTypes)
            {
                modelBuilder.Entity(type);
            }
            modelBuilder.ApplyConfigurationsFromAssembly(typeof(IEntity).Assembly);
        }
    }
}
