/*
 * Batch-resolves SysRole rows for nullable long ids, querying through the ByIds helper instead of
 * a Contains filter.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;
using Moonlit.Data;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysRoleBatchDataLoader : BatchDataLoader<long?, SysRole>
{
    private readonly ISysGplQueryProvider _repository;

    public SysRoleBatchDataLoader(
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
        // Null keys are dropped before .Value is read, since reading it on a null would throw.
        // Null keys therefore never appear in the result, and each role found is keyed back as
        // long?.
        return (await _repository.GetLoaderQuery<SysRole>(q => q.ByIds(keys.Where(x => x.HasValue).Select(x => x.Value)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
