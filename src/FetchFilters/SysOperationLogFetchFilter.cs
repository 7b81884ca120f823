/*
 * Applies a named filter to an operation-log query. "keyword" keeps entries whose Content contains
 * the entry value, and any other entry name returns a null query.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysOperationLogFetchFilter : IGqlDynamicFetchFilter<SysOperationLog>, IScopedDependency
{
    public async Task<IQueryable<SysOperationLog>> DoFilter(IQueryable<SysOperationLog> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Content.Contains(entry.Value));
        }

        return default;
    }
}
