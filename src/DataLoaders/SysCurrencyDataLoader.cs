/*
 * Batch-loads SysCurrency rows by long id: the GreenDonut base collects the requested keys, and
 * LoadBatchAsync fetches every matching currency in one provider query.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysCurrencyDataLoader : BatchDataLoader<long, SysCurrency>
{
    private readonly ISysGplQueryProvider _repository;

    public SysCurrencyDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysCurrency>> LoadBatchAsync(
        IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // A single Contains filter over all keys replaces a query per key; currencies with no row
        // for an id are left out of the dictionary.
        var items = await _repository.GetLoaderQuery<SysCurrency>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        return items.ToDictionary(x => x.Id, x => x);
    }
}
