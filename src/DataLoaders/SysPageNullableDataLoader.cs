/*
 * Fetches SysPage entities for batches of nullable ids. Every key collected in one scheduling
 * window goes into one Contains query sent through the provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using GreenDonut;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders;

public class SysPageNullableDataLoader :
    BatchDataLoader<long?, SysPage>
{
    private readonly ISysGplQueryProvider _repository;

    public SysPageNullableDataLoader(ISysGplQueryProvider repository,
        IBatchScheduler batchScheduler,
        DataLoaderOptions options) : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override async Task<IReadOnlyDictionary<long?, SysPage>> LoadBatchAsync(IReadOnlyList<long?> keys,
        CancellationToken cancellationToken)
    {
        // Null keys and ids without rows are left out. Keys [9, null, 12] with row 9 give {9}. The
        // (long?) cast fits the dictionary to its declared key type.
        return (await _repository.GetLoaderQuery<SysPage>(q => q.Where(x => keys.Contains(x.Id)).ToList()))
            .ToDictionary(x => (long?)x.Id, x => x);
    }
}
