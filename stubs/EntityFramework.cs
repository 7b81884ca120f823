// Small replacement for the Sysato.GraphQLServer.EntityFramework library: only the members this project calls.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Moonlit.Domain;

namespace Sysato.GraphQLServer.EntityFramework;

/// <summary>
/// A context whose model comes from an assembly: its concrete leaf DomainEntity classes, then its
/// IEntityTypeConfiguration classes.
/// </summary>
public class AppDbContextReadonly(DbContextOptions options, Assembly assembly = null) : DbContext(options)
{
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        if (assembly == null) return;
        var entities = assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.IsSubclassOf(typeof(DomainEntity))).ToList();
        foreach (var entity in entities.Where(t => !entities.Any(other => other.IsSubclassOf(t))))
        {
            modelBuilder.Entity(entity);
        }
        modelBuilder.ApplyConfigurationsFromAssembly(assembly);
    }
}
