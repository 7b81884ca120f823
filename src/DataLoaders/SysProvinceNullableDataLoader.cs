/*
 * Batch-resolves provinces for optional long? ids, so a nullable reference loads through the same
 * batching as the non-nullable loader.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysProvinceNullableDataLoader : BatchDataLoader<long?, SysProvince>
{
    private readonly ISysGplQueryProvider _repository;

    public SysProvinceNullableDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysProvince>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // A null key matches no Id and so gets no entry. Each Id is cast to long? so the
        // dictionary's key type matches the requested keys.
        return (await _repository.GetLoaderQuery<SysProvince>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
