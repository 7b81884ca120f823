/*
 * Applies a named filter to a setting query. "keyword" keeps settings whose Key, Label or Value
 * contains the entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysSettingFetchFilter : IGqlDynamicFetchFilter<SysSetting>, IScopedDependency
{
    public async Task<IQueryable<SysSetting>> DoFilter(IQueryable<SysSetting> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Key.Contains(entry.Value) || x.Label.Contains(entry.Value) || x.Value.Contains(entry.Value));
        }

        return default;
    }
}
