/*
 * Applies a named filter to a user query. "keyword" keeps users whose Name, Phone or NickName
 * contains the entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysUserFetchFilter : IGqlDynamicFetchFilter<SysUser>, IScopedDependency
{
    public async Task<IQueryable<SysUser>> DoFilter(IQueryable<SysUser> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value) || x.Phone.Contains(entry.Value) || x.NickName.Contains(entry.Value));
        }

        return default;
    }
}
