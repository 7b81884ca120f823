/*
 * Module-specific subclass of AppDbContextReadonly that only forwards its typed options to the
 * base constructor.
 */
using Sysato.GraphQLServer.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Sys.GraphQL;

public class SysAppDbContextReadonly(DbContextOptions<SysAppDbContextReadonly> dbContextOptions)
    : AppDbContextReadonly(dbContextOptions);
