using Sysato.GraphQLServer;

namespace Sysato.Module.Sys.GraphQL;

/// <summary>
/// The Sys module's query provider: GetQuery for resolvers, GetLoaderQuery for data loaders.
/// </summary>
public interface ISysGplQueryProvider : IGplQueryProvider
{
    Task<IList<TEntity>> GetLoaderQuery<TEntity>(Func<IQueryable<TEntity>, IList<TEntity>> fn) where TEntity : class;
}
