/*
 * Looks up SysFormItem entities for batches of nullable ids. Every id queued in one scheduling
 * window goes into a single Contains filter sent through the query provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysFormItemNullableDataLoader :
    BatchDataLoader<long?, SysFormItem>
{
    private readonly ISysGplQueryProvider _repository;

    public SysFormItemNullableDataLoader(ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options) : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysFormItem>> LoadBatchAsync(
        IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // A null key never equals a long Id, so it gets no entry. Keys [3, null, 9] with rows 3
        // and 9 yield {3, 9}. The cast gives the dictionary long? keys, which the return type
        // needs.
        return (await _repository.GetLoaderQuery<SysFormItem>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
