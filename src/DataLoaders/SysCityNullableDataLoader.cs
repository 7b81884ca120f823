/*
 * Loads SysCity rows for nullable long keys in batches and returns them keyed by long?, so that
 * fields holding an optional city id can share one lookup.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysCityNullableDataLoader : BatchDataLoader<long?, SysCity>
{
    private readonly ISysGplQueryProvider _repository;

    public SysCityNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysCity>> LoadBatchAsync(
        IReadOnlyList<long?> keys, CancellationToken cancellationToken)
    {
        // Null keys match no row, so keys [7, null] yield at most city 7.
        var items = await _repository.GetLoaderQuery<SysCity>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        // Casting Id to long? keeps the dictionary key type aligned with the base class.
        return items.ToDictionary(x => (long?)x.Id, x => x);
    }
}
