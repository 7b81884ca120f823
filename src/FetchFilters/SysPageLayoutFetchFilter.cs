/*
 * Applies a named filter to a page-layout query. "keyword" keeps layouts whose Label contains the
 * entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysPageLayoutFetchFilter : IGqlDynamicFetchFilter<SysPageLayout>, IScopedDependency
{
    public async Task<IQueryable<SysPageLayout>> DoFilter(IQueryable<SysPageLayout> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Label.Contains(entry.Value));
        }

        return default;
    }
}
