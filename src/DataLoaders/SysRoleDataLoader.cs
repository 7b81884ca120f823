/*
 * Loads roles by long id in batches, turning the ids collected by the GreenDonut base into one
 * query and a lookup keyed by Id.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysRoleDataLoader : BatchDataLoader<long, SysRole>
{
    private readonly ISysGplQueryProvider _repository;

    public SysRoleDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysRole>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // ToDictionary throws if the query returns the same Id twice. Ids absent from the result
        // resolve to nothing.
        return (await _repository.GetLoaderQuery<SysRole>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
