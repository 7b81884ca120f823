/*
 * Applies a named filter to a role query. "keyword" keeps roles whose Name contains the entry
 * value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysRoleFetchFilter : IGqlDynamicFetchFilter<SysRole>, IScopedDependency
{
    public async Task<IQueryable<SysRole>> DoFilter(IQueryable<SysRole> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value));
        }

        return default;
    }
}
