/*
 * Batch-resolves SysSvgIcon rows for nullable long ids, using one Contains query per batch of
 * collected keys.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysSvgIconNullableDataLoader : BatchDataLoader<long?, SysSvgIcon>
{
    private readonly ISysGplQueryProvider _repository;

    public SysSvgIconNullableDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysSvgIcon>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // A null key never equals an Id, so it gets no entry. Casting Id to long? keeps the
        // dictionary's keys the same type as the requests.
        return (await _repository.GetLoaderQuery<SysSvgIcon>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
