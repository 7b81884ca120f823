/*
 * Batch-loads SysDict rows by long id, restricting the query with the ByIds extension from
 * Moonlit.Data instead of an inline Contains filter, and returns the rows indexed by Id.
 */
using GreenDonut;
using Moonlit.Data;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysDictBatchDataLoader : BatchDataLoader<long, SysDict>
{
    private readonly ISysGplQueryProvider _repository;

    public SysDictBatchDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysDict>> LoadBatchAsync(
        IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // The whole key batch is passed to ByIds at once, so a batch of keys costs one provider
        // query.
        var items = await _repository.GetLoaderQuery<SysDict>(q => q.ByIds(keys).ToList());
        // With only a key selector, ToDictionary stores each entity as its own value, and it
        // throws if two rows share an Id.
        return items.ToDictionary(x => x.Id);
    }
}
