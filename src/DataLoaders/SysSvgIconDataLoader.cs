/*
 * Resolves SysSvgIcon rows by long id in batches, answering each group of requested ids with one
 * filtered query.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysSvgIconDataLoader : BatchDataLoader<long, SysSvgIcon>
{
    private readonly ISysGplQueryProvider _repository;

    public SysSvgIconDataLoader(
        ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysSvgIcon>> LoadBatchAsync(
        IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // The result list is turned into an Id lookup. The base loader hands each caller its icon,
        // and ids with no row get none.
        return (await _repository.GetLoaderQuery<SysSvgIcon>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
