/*
 * Applies one named filter to a permission query. It handles "isRoot" for parentless rows,
 * "keyword" over Name, Title or Module, and "isHidden". Any other name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysPermissionFetchFilter : IGqlDynamicFetchFilter<SysPermission>, IScopedDependency
{
    public async Task<IQueryable<SysPermission>> DoFilter(IQueryable<SysPermission> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "isRoot")
        {
            return queryable.Where(x => x.ParentId == null);
        }
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value) || x.Title.Contains(entry.Value) || x.Module.Contains(entry.Value));
        }
        if(entry.Name == "isHidden")
        {
            // Convert.ToBoolean accepts "true" or "false" in any case and throws for other text.
            // Type 1 rows always pass, so "false" keeps Type 1 rows plus rows that are not hidden.
            bool isHidden = Convert.ToBoolean(entry.Value);
            return queryable.Where(x => x.Type == 1 || x.IsHidden == isHidden);
        }

        return default;
    }
}
