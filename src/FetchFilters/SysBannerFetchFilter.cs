/*
 * Narrows a banner query for a dynamic fetch. The "keyword" entry keeps banners whose Label or
 * Href contains the entry value, and any other entry name yields a completed task with a null
 * result.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysBannerFetchFilter : IGqlDynamicFetchFilter<SysBanner>, IScopedDependency
{
    public Task<IQueryable<SysBanner>> DoFilter(IQueryable<SysBanner> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return Task.FromResult(queryable.Where(x => x.Label.Contains(entry.Value) || x.Href.Contains(entry.Value)));
        }

        return Task.FromResult<IQueryable<SysBanner>>(default);
    }
}
