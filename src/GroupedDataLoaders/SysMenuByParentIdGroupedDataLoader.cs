/*
 * Fetches child menus for a whole batch of parent IDs in one query and groups them by ParentId.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.GroupedDataLoaders;

public class SysMenuByParentIdGroupedDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options) 
    : GroupedDataLoader<long, SysMenu>(batchScheduler, options)
{
    private readonly ISysGplQueryProvider _repository = repository;

    protected override async Task<ILookup<long, SysMenu>> LoadGroupedBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // Keys are widened to long? so that Contains can compare them with the nullable ParentId.
        // Every matched row therefore has a non-null ParentId, and GetValueOrDefault never yields
        // zero for it.
        var parentIds = keys.Select(x => (long?)x).ToList();
        return (await _repository.GetLoaderQuery<SysMenu>(q =>
        {
            return q.Where(x => parentIds.Contains(x.ParentId)).ToList();
        })).ToLookup(x => x.ParentId.GetValueOrDefault());
    }
}
