/*
 * Resolves SysSetting rows by long id in batches. The base class gathers the ids and calls
 * LoadBatchAsync, which queries through the shared query provider.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysSettingDataLoader : BatchDataLoader<long, SysSetting>
{
    private readonly ISysGplQueryProvider _repository;

    public SysSettingDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysSetting>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // Rows come back as a list and are keyed by Id, so each requested id maps either to its
        // setting or to no entry.
        return (await _repository.GetLoaderQuery<SysSetting>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
