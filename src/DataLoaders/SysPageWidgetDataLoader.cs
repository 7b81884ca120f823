/*
 * Loads SysPageWidget entities by id in batches. Ids requested within one scheduling window reach
 * LoadBatchAsync together and are fetched by a single Contains filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysPageWidgetDataLoader :
    BatchDataLoader<long, SysPageWidget>
{
    private readonly ISysGplQueryProvider _repository;

    public SysPageWidgetDataLoader(ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options) : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysPageWidget>> LoadBatchAsync(IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // Ids that match no row are missing from the dictionary. Keys [2, 5, 6] with rows 2 and 6
        // give {2, 6}. A repeated Id would make ToDictionary throw.
        return (await _repository.GetLoaderQuery<SysPageWidget>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
