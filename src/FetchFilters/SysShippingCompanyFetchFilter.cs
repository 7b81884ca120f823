/*
 * Applies a named filter to a shipping-company query. "keyword" keeps companies whose Name
 * contains the entry value, and any other entry name returns null.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysShippingCompanyFetchFilter : IGqlDynamicFetchFilter<SysShippingCompany>, IScopedDependency
{
    public async Task<IQueryable<SysShippingCompany>> DoFilter(IQueryable<SysShippingCompany> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.Name.Contains(entry.Value));
        }

        return default;
    }
}
