/*
 * Applies a named filter to a province query. "keyword" keeps provinces whose Name contains the
 * entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysProvinceFetchFilter : IGqlDynamicFetchFilter<SysProvince>, IScopedDependency
{
    public async Task<IQueryable<SysProvince>> DoFilter(IQueryable<SysProvince> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value));
        }

        return default;
    }
}
