/*
 * Applies a named filter to an SVG icon query. "keyword" keeps icons whose Name contains the entry
 * value, and any other entry name returns a null query.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysSvgIconFetchFilter : IGqlDynamicFetchFilter<SysSvgIcon>, IScopedDependency
{
    public async Task<IQueryable<SysSvgIcon>> DoFilter(IQueryable<SysSvgIcon> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value));
        }

        return default;
    }
}
