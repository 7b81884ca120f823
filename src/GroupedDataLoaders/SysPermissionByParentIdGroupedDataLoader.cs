/*
 * Fetches child permissions for a whole batch of parent IDs in one query and groups them by
 * ParentId.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.GroupedDataLoaders;

public class SysPermissionByParentIdGroupedDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options) 
    : GroupedDataLoader<long, SysPermission>(batchScheduler, options)
{
    private readonly ISysGplQueryProvider _repository = repository;

    protected override async Task<ILookup<long, SysPermission>> LoadGroupedBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        // Keys are cast to long? to match the nullable ParentId in Contains. Only rows whose
        // ParentId equals a key are returned, so the GetValueOrDefault below always sees a value.
        var parentIds = keys.Select(x => (long?)x).ToList();
        return (await _repository.GetLoaderQuery<SysPermission>(q =>
        {
            return q.Where(x => parentIds.Contains(x.ParentId)).ToList();
        })).ToLookup(x => x.ParentId.GetValueOrDefault());
    }
}
