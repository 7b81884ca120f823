/*
 * Read-only EF Core context for the GraphQL layer, giving its base the options and the assembly
 * that contains SysUser.
 */
using Sysato.GraphQLServer.EntityFramework;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Sys.GraphQL
{
    public class SysAppDbContextGraphql : AppDbContextReadonly
    {
        public SysAppDbContextGraphql(DbContextOptions<SysAppDbContextGraphql> dbContextOptions)
            : base(dbContextOptions, typeof(SysUser).Assembly)
        {}
    }
}
