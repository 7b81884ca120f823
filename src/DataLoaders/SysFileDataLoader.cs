/*
 * Batches SysFile lookups by long id. The base class queues the requested ids and calls
 * LoadBatchAsync once per batch. That call pulls all matching files through the injected provider
 * and returns them keyed by Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using GreenDonut;
using Microsoft.EntityFrameworkCore;
using Sysato.Module.Sys.Domain;

namespace Sysato.Module.Sys.GraphQL.DataLoaders
{
    /// <summary>
    /// SysFile主键批量加载器
    /// </summary>
    public class SysFileDataLoader : BatchDataLoader<long, SysFile>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFileDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysFile>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // The filter plus ToList materialises the batch's rows in one query. An id with no
            // file has no dictionary entry, and repeated Ids would make ToDictionary throw.
            return (await _repository.GetLoaderQuery<SysFile>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
