/*
 * Applies a named filter to a file-group query. "keyword" keeps groups whose Name contains the
 * entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysFileGroupFetchFilter : IGqlDynamicFetchFilter<SysFileGroup>, IScopedDependency
{
    public async Task<IQueryable<SysFileGroup>> DoFilter(IQueryable<SysFileGroup> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value));
        }

        return default;
    }
}
