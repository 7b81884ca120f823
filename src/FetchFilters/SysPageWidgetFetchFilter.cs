/*
 * Recognises no entry names for page widgets. Every call returns a null query, whatever the entry
 * holds.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysPageWidgetFetchFilter : IGqlDynamicFetchFilter<SysPageWidget>, IScopedDependency
{
    public async Task<IQueryable<SysPageWidget>> DoFilter(IQueryable<SysPageWidget> queryable, GqlDynamicFetchFilterEntry entry)
    {
        return default;
    }
}
