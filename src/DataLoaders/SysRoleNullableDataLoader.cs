/*
 * Batch-resolves roles for long? ids, filling the base loader's lookup from a single Contains
 * query over all collected keys.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysRoleNullableDataLoader : BatchDataLoader<long?, SysRole>
{
    private readonly ISysGplQueryProvider _repository;

    public SysRoleNullableDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysRole>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // Keys [2, null] with role 2 present yield one entry, 2, because null never equals an Id.
        // The cast keeps the keys in long? form.
        return (await _repository.GetLoaderQuery<SysRole>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
