// Small replacement for the Sysato.GraphQLServer library: only the members this project calls.
using Microsoft.EntityFrameworkCore;
using Moonlit.Data;
using Sysato.GraphQLServer.GqlDynamicFetch;

namespace Sysato.GraphQLServer;

/// <summary>
/// Hands resolvers the query of an entity type, with the provider's row filter applied.
/// </summary>
public interface IGplQueryProvider
{
    Task<IQueryable<TEntity>> GetQuery<TEntity>() where TEntity : class;
}

public class PageResult<T>
{
    public int Total { get; set; }
    public IList<T> Items { get; set; }
}

/// <summary>
/// The root query type; modules add their fields to it as type extensions.
/// </summary>
public class AppQuery
{
    /// <summary>
    /// The filtered rows' total and one page of them ordered by Id; pages count from 1.
    /// </summary>
    public async Task<PageResult<T>> QueryEntity<T>(GqlDynamicFetchInput input, IGplQueryProvider provider, GqlDynamicFetchFilter<T> filter)
        where T : class, IKeyObject<long>
    {
        var query = await filter.Filter(await provider.GetQuery<T>(), input.Filters ?? []);
        return new PageResult<T>
        {
            Total = await query.CountAsync(),
            Items = await query.OrderBy(x => x.Id).Skip((input.Page - 1) * input.PageSize).Take(input.PageSize).ToListAsync()
        };
    }

    /// <summary>
    /// The row with that id, or null.
    /// </summary>
    public async Task<T> QueryEntityById<T>(long id, IGplQueryProvider provider) where T : class, IKeyObject<long>
    {
        return await (await provider.GetQuery<T>()).FirstOrDefaultAsync(x => x.Id == id);
    }
}
