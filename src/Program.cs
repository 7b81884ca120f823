/*
 * Builds the web host that serves the Sys module over GraphQL. Entities are read through a
 * factory-made context on PostgreSQL with snake_case names. The current user is read per request
 * from the X-User-Id header, and marked classes are registered by AddDependencies. Every
 * ObjectType and IDataLoader type of the assembly is then added to the schema by reflection before
 * /graphql is mapped.
 */
using GreenDonut;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;
using Sysato.AspNetCore;
using Sysato.GraphQLServer;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.GraphQL;
using Sysato.Module.Sys.GraphQL.Query;

var builder = WebApplication.CreateBuilder(args);
var assembly = typeof(Program).Assembly;

builder.Services.AddDbContextFactory<SysAppDbContextGraphql>(options => options
    .UseNpgsql(builder.Configuration.GetConnectionString("Sys"))
    .UseSnakeCaseNamingConvention());
builder.Services.AddHttpContextAccessor();
builder.Services.AddScoped<ICurrentUserProvider, HeaderCurrentUserProvider>();
builder.Services.AddDependencies(assembly);
// Registered open, so a GqlDynamicFetchFilter<T> of any entity type resolves with the
// IGqlDynamicFetchFilter<T> classes registered for that T.
builder.Services.AddScoped(typeof(GqlDynamicFetchFilter<>));

var graphQL = builder.Services.AddGraphQLServer()
    .AddQueryType<AppQuery>()
    .AddTypeExtension<AppQueryExtensions>()
    .AddTypes(assembly.GetTypes().Where(t => typeof(ObjectType).IsAssignableFrom(t)).ToArray());
// The loader types are known only at runtime, so the generic overload taking just the builder is
// found by reflection; Single throws at startup if the match isn't unique.
var addDataLoader = typeof(RequestExecutorBuilderExtensions).GetMethods()
    .Single(m => m.Name == "AddDataLoader" && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 1);
foreach (var loader in assembly.GetTypes().Where(t => typeof(IDataLoader).IsAssignableFrom(t)))
{
    // The extension method is static, hence the null target, with the builder passed as its first
    // argument.
    addDataLoader.MakeGenericMethod(loader).Invoke(null, [graphQL]);
}

var app = builder.Build();
app.MapGraphQL();
app.Run();
