/*
 * Batch-loads SysCity rows by long id: GreenDonut gathers the keys, and LoadBatchAsync queries all
 * of them at once through the provider and maps each row to its Id.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysCityDataLoader : BatchDataLoader<long, SysCity>
{
    private readonly ISysGplQueryProvider _repository;

    public SysCityDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysCity>> LoadBatchAsync(
        IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // Filtering on the whole key list turns many single-city lookups into one query, and ids
        // with no row are simply missing from the dictionary.
        var items = await _repository.GetLoaderQuery<SysCity>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        return items.ToDictionary(x => x.Id, x => x);
    }
}
