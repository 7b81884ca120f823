/*
 * Resolves SysUser rows by long id in batches. The base class collects the ids and calls
 * LoadBatchAsync once per batch.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysUserDataLoader : BatchDataLoader<long, SysUser>
{
    private readonly ISysGplQueryProvider _repository;

    public SysUserDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysUser>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // One query selects the users whose Id is among the keys. ToDictionary throws on a
        // repeated Id, and missing ids get no entry.
        return (await _repository.GetLoaderQuery<SysUser>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
