/*
 * Batch-loads SysArea rows by long id for GreenDonut: the base loader gathers the keys requested
 * in one scheduling pass and hands them to LoadBatchAsync, which runs a single query through the
 * injected provider.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysAreaDataLoader : BatchDataLoader<long, SysArea>
{
    private readonly ISysGplQueryProvider _repository;

    public SysAreaDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
        : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysArea>> LoadBatchAsync(
        IReadOnlyList<long> keys, CancellationToken cancellationToken)
    {
        var items = await _repository.GetLoaderQuery<SysArea>(q => q.Where(x => keys.Contains(x.Id)).ToList());
        // Ids with no matching row are left out of the dictionary, and ToDictionary throws if two
        // rows share an Id.
        return items.ToDictionary(x => x.Id, x => x);
    }
}
