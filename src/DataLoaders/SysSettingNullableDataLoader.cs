/*
 * Batch-resolves settings for nullable long ids, following the non-nullable loader but keyed by
 * long?.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysSettingNullableDataLoader : BatchDataLoader<long?, SysSetting>
{
    private readonly ISysGplQueryProvider _repository;

    public SysSettingNullableDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysSetting>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // Contains lifts each Id to long? for the comparison, so null keys match nothing. The
        // (long?) cast makes the entries line up with the requested keys.
        return (await _repository.GetLoaderQuery<SysSetting>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
