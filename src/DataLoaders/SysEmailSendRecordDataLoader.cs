/*
 * Batches SysEmailSendRecord lookups by long id. Ids requested while a batch is pending are passed
 * together to LoadBatchAsync. It runs one filtered query through the injected provider and maps
 * each returned record to its Id, so callers receive results in a single round trip.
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
    /// SysEmailSendRecord主键批量加载器
    /// </summary>
    public class SysEmailSendRecordDataLoader : BatchDataLoader<long, SysEmailSendRecord>
    {
        /// <summary>
        /// Provider that receives the per-batch filter delegate from LoadBatchAsync.
        /// </summary>
        private readonly ISysGplQueryProvider _repository;

        public SysEmailSendRecordDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysEmailSendRecord>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // Only ids present in the database appear as keys. Requested ids with no record get no
            // entry.
            return (await _repository.GetLoaderQuery<SysEmailSendRecord>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
