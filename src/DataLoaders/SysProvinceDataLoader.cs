/*
 * Resolves SysProvince rows by long id in batches. The GreenDonut base class collects the ids
 * requested together and calls LoadBatchAsync once with all of them.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysProvinceDataLoader : BatchDataLoader<long, SysProvince>
{
    private readonly ISysGplQueryProvider _repository;

    public SysProvinceDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysProvince>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // One query fetches every province whose Id is among the keys. With keys 3, 7 and 9 but no
        // row for 9, the dictionary holds 3 and 7, and 9 resolves to nothing.
        return (await _repository.GetLoaderQuery<SysProvince>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
