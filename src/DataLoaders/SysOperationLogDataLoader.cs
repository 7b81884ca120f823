/*
 * Fetches SysOperationLog entities by id in batches. All ids gathered during one scheduling window
 * are passed to LoadBatchAsync, which filters them with a single Contains query through the
 * provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysOperationLogDataLoader :
    BatchDataLoader<long, SysOperationLog>
{
    private readonly ISysGplQueryProvider _repository;

    public SysOperationLogDataLoader(ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options) : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long, SysOperationLog>> LoadBatchAsync(IReadOnlyList<long> keys,
        CancellationToken cancellationToken)
    {
        // Missing ids simply have no entry. Keys [10, 11] with only row 10 stored give {10}. A
        // duplicate Id in the result would make ToDictionary throw.
        return (await _repository.GetLoaderQuery<SysOperationLog>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => x.Id, x => x);
    }
}
