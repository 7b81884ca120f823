/*
 * Loads SysDict rows for nullable long keys in batches, for fields whose dictionary reference may
 * be empty, and returns the matches keyed by long?.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysDictNullableDataLoader : BatchDataLoader<long?, SysDict>
{
    private readonly ISysGplQueryProvider _repository;

    public SysDictNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysDict>> LoadBatchAsync(
        IReadOnlyList<long?> keys, CancellationToken cancellationToken)
    {
        // Null keys match no row, so keys [5, null] return at most entry 5.
        var items = await _repository.GetLoaderQuery<SysDict>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        // The cast to long? lines the dictionary key type up with the loader's keys.
        return items.ToDictionary(x => (long?)x.Id, x => x);
    }
}
