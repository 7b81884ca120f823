/*
 * Applies a named filter to an email-account query. "keyword" keeps accounts whose EmailAddress
 * contains the entry value, and any other entry name returns a null query.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysEmailAccountFetchFilter : IGqlDynamicFetchFilter<SysEmailAccount>, IScopedDependency
{
    public async Task<IQueryable<SysEmailAccount>> DoFilter(IQueryable<SysEmailAccount> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.EmailAddress.Contains(entry.Value));
        }

        return default;
    }
}
