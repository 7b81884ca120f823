/*
 * Resolves nullable ids to SysPageLayout entities in batches. The keys of one batch feed a single
 * Contains filter, and each returned row is keyed by its id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysPageLayoutNullableDataLoader :
    BatchDataLoader<long?, SysPageLayout>
{
    private readonly ISysGplQueryProvider _repository;

    public SysPageLayoutNullableDataLoader(ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options) : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysPageLayout>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // A null key equals no long Id and so gets no entry. Keys [null, 4] with row 4 give {4}.
        // The cast to long? makes the keys match the return type.
        return (await _repository.GetLoaderQuery<SysPageLayout>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
