/*
 * Batch-resolves SysUser rows for long? ids, so nullable user references load in one query per
 * batch.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysUserNullableDataLoader : BatchDataLoader<long?, SysUser>
{
    private readonly ISysGplQueryProvider _repository;

    public SysUserNullableDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysUser>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // Keys [1, null, 8] with users 1 and 8 stored yield entries 1 and 8, because null matches
        // no Id. The cast keeps the keys as long?.
        return (await _repository.GetLoaderQuery<SysUser>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
