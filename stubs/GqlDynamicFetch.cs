// Small replacement for the Sysato.GraphQLServer.GqlDynamicFetch library: only the members this project calls.
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using HotChocolate;

namespace Sysato.GraphQLServer.GqlDynamicFetch;

public class GqlDynamicFetchInput
{
    public int Page { get; set; }
    public int PageSize { get; set; }
    public List<GqlDynamicFetchFilterEntry> Filters { get; set; }
}

public class GqlDynamicFetchFilterEntry
{
    public string Name { get; set; }
    public string Value { get; set; }
}

/// <summary>
/// A type's own filter: returns the narrowed query for an entry it takes, or null.
/// </summary>
public interface IGqlDynamicFetchFilter<T>
{
    Task<IQueryable<T>> DoFilter(IQueryable<T> queryable, GqlDynamicFetchFilterEntry entry);
}

/// <summary>
/// Applies the filter entries in turn (AND): the type's own filters first, else the property of the
/// entry's name, any case.
/// </summary>
public class GqlDynamicFetchFilter<T>(IEnumerable<IGqlDynamicFetchFilter<T>> filters)
{
    public async Task<IQueryable<T>> Filter(IQueryable<T> query, IEnumerable<GqlDynamicFetchFilterEntry> entries)
    {
        foreach (var entry in entries)
        {
            IQueryable<T> filtered = null;
            foreach (var filter in filters)
            {
                filtered = await filter.DoFilter(query, entry);
                if (filtered != null) break;
            }
            query = filtered ?? query.Where(PropertyEquals(entry));
        }
        return query;
    }

    private static Expression<Func<T, bool>> PropertyEquals(GqlDynamicFetchFilterEntry entry)
    {
        var property = typeof(T).GetProperty(entry.Name ?? "", BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
            ?? throw new GraphQLException($"Unknown filter '{entry.Name}' for {typeof(T).Name}.");
        var value = entry.Value == null ? null
            : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromString(null, CultureInfo.InvariantCulture, entry.Value);
        // Read through a closure, so that the value reaches the database as a parameter.
        Expression<Func<object>> parameter = () => value;
        var row = Expression.Parameter(typeof(T), "x");
        var body = Expression.Equal(Expression.Property(row, property), Expression.Convert(parameter.Body, property.PropertyType));
        return Expression.Lambda<Func<T, bool>>(body, row);
    }
}
