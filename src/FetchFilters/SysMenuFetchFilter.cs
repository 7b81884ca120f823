/*
 * Applies one named filter to a menu query. "isRoot" keeps menus with no parent, and "keyword"
 * matches Name, ParentName, Title or Module. Any other name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysMenuFetchFilter : IGqlDynamicFetchFilter<SysMenu>, IScopedDependency
{
    public async Task<IQueryable<SysMenu>> DoFilter(IQueryable<SysMenu> queryable, GqlDynamicFetchFilterEntry entry)
    {
        // The entry value is ignored here: the name alone selects the root-only filter.
        if(entry.Name == "isRoot")
        {
            return queryable.Where(x => x.ParentId == null);
        }
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value) || x.ParentName.Contains(entry.Value) || x.Title.Contains(entry.Value) || x.Module.Contains(entry.Value));
        }

        return default;
    }
}
