/*
 * Batch-loads SysBanner rows by long id: GreenDonut collects the requested keys, and
 * LoadBatchAsync fetches every matching banner in one provider query and indexes the results by
 * Id.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysBannerDataLoader : BatchDataLoader<long, SysBanner>
{
    private readonly ISysGplQueryProvider _repository;

    public SysBannerDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysBanner>> LoadBatchAsync(
        IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // The whole key list goes into a single Contains filter, so a batch of keys [1, 2, 5]
        // costs one query rather than three.
        var items = await _repository.GetLoaderQuery<SysBanner>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        return items.ToDictionary(x => x.Id, x => x);
    }
}
