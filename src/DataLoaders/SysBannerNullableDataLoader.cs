/*
 * Loads SysBanner rows for nullable long keys in batches, for fields whose banner reference may be
 * empty, and returns the matches keyed by long? to fit the loader's key type.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysBannerNullableDataLoader : BatchDataLoader<long?, SysBanner>
{
    private readonly ISysGplQueryProvider _repository;

    public SysBannerNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysBanner>> LoadBatchAsync(
        IReadOnlyList<long?> keys, CancellationToken cancellationToken)
    {
        // A null key never equals a non-null Id, so keys [4, null] return at most row 4.
        var items = await _repository.GetLoaderQuery<SysBanner>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        // The cast makes the dictionary key type match the loader's long? keys.
        return items.ToDictionary(x => (long?)x.Id, x => x);
    }
}
