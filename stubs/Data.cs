// Small replacement for the Moonlit.Data library: only the members this project calls.
namespace Moonlit.Data;

public interface IKeyObject<TKey>
{
    TKey Id { get; set; }
}

public static class KeyObjectQueryableExtensions
{
    /// <summary>
    /// The rows whose Id is among the given ids.
    /// </summary>
    public static IQueryable<T> ByIds<T, TKey>(this IQueryable<T> query, IEnumerable<TKey> ids) where T : IKeyObject<TKey>
    {
        return query.Where(x => ids.Contains(x.Id));
    }
}
