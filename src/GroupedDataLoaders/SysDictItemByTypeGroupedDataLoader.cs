/*
 * Batches the requested keys into one query that fetches every dictionary item whose DictId is
 * among them, then groups the rows by DictId. A key with no items has no group, and looking it up
 * gives an empty sequence.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.GroupedDataLoaders;

public class SysDictItemByTypeGroupedDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options) 
    : GroupedDataLoader<long, SysDictItem>(batchScheduler, options)
{
    private readonly ISysGplQueryProvider _repository = repository;

    protected override async Task<ILookup<long, SysDictItem>> LoadGroupedBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        return (await _repository.GetLoaderQuery<SysDictItem>(q =>
        {
            return q.Where(x => keys.Contains(x.DictId)).ToList();
        })).ToLookup(x => x.DictId);
    }
}
