/*
 * Loads SysCurrency rows for nullable long keys in batches, for references to a currency that may
 * be empty, and returns the matches keyed by long? to fit the loader's key type.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysCurrencyNullableDataLoader : BatchDataLoader<long?, SysCurrency>
{
    private readonly ISysGplQueryProvider _repository;

    public SysCurrencyNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysCurrency>> LoadBatchAsync(
        IReadOnlyList<long?> keys, CancellationToken cancellationToken)
    {
        // A null key cannot equal any stored Id, so keys [2, null] return at most currency 2.
        var items = await _repository.GetLoaderQuery<SysCurrency>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        // The long? cast makes the result dictionary's key type match the keys the loader was
        // given.
        return items.ToDictionary(x => (long?)x.Id, x => x);
    }
}
