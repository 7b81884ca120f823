/*
 * Batch-resolves shipping companies for long? ids, letting optional references share one query per
 * batch.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysShippingCompanyNullableDataLoader : BatchDataLoader<long?, SysShippingCompany>
{
    private readonly ISysGplQueryProvider _repository;

    public SysShippingCompanyNullableDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysShippingCompany>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // Null keys match no Id and get no entry. Id is cast to long? because the dictionary must
        // use the loader's key type, and a duplicate Id would make ToDictionary throw.
        return (await _repository.GetLoaderQuery<SysShippingCompany>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
