/*
 * Loads SysShippingCompany rows by long id in batches, so many lookups issued together become one
 * query whose results are keyed by Id.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysShippingCompanyDataLoader : BatchDataLoader<long, SysShippingCompany>
{
    private readonly ISysGplQueryProvider _repository;

    public SysShippingCompanyDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysShippingCompany>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // With keys 4 and 5 but only company 4 stored, the dictionary holds just 4, and key 5
        // resolves empty.
        return (await _repository.GetLoaderQuery<SysShippingCompany>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
