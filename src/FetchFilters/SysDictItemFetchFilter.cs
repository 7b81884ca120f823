/*
 * Applies a named filter to a dictionary-item query. "keyword" keeps items whose Label contains
 * the entry value, and any other entry name returns a null query.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysDictItemFetchFilter : IGqlDynamicFetchFilter<SysDictItem>, IScopedDependency
{
    public async Task<IQueryable<SysDictItem>> DoFilter(IQueryable<SysDictItem> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Label.Contains(entry.Value));
        }

        return default;
    }
}
