/*
 * Applies a named filter to a dictionary query. "keyword" keeps dictionaries whose Label contains
 * the entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysDictFetchFilter : IGqlDynamicFetchFilter<SysDict>, IScopedDependency
{
    public async Task<IQueryable<SysDict>> DoFilter(IQueryable<SysDict> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Label.Contains(entry.Value));
        }

        return default;
    }
}
