/*
 * Applies a named filter to email send records. "keyword" keeps a record if any one of To, Cc,
 * Bcc, Subject or Body contains the entry value. Any other entry name returns a null query.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Sys.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL.FetchFilters;

public class SysEmailSendRecordFetchFilter : IGqlDynamicFetchFilter<SysEmailSendRecord>, IScopedDependency
{
    public async Task<IQueryable<SysEmailSendRecord>> DoFilter(IQueryable<SysEmailSendRecord> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if(entry.Name == "keyword")
        {
            return queryable.Where(x => x.To.Contains(entry.Value) || x.Bcc.Contains(entry.Value) || x.Cc.Contains(entry.Value) || x.Subject.Contains(entry.Value) || x.Body.Contains(entry.Value));
        }

        return default;
    }
}
