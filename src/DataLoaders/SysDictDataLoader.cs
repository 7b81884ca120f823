/*
 * Batch-loads SysDict rows by long id: GreenDonut gathers the requested keys, and LoadBatchAsync
 * fetches all matches in one provider query and maps each to its Id.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysDictDataLoader : BatchDataLoader<long, SysDict>
{
    private readonly ISysGplQueryProvider _repository;

    public SysDictDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysDict>> LoadBatchAsync(
        IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // Filtering on the whole key list means keys [10, 11, 12] cost one query, and ids with no
        // row are absent from the dictionary.
        var items = await _repository.GetLoaderQuery<SysDict>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        return items.ToDictionary(x => x.Id, x => x);
    }
}
