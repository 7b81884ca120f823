/*
 * Applies a named filter to a page query. "keyword" keeps pages whose Label contains the entry
 * value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysPageFetchFilter : IGqlDynamicFetchFilter<SysPage>, IScopedDependency
{
    public async Task<IQueryable<SysPage>> DoFilter(IQueryable<SysPage> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Label.Contains(entry.Value));
        }

        return default;
    }
}
