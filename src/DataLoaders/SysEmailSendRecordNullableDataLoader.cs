/*
 * Nullable-key variant of the SysEmailSendRecord batch loader. It takes long? ids, queries all
 * matching records in one call through the shared provider, and returns them in a dictionary whose
 * keys are the records' Ids cast to long?.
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
    /// SysEmailSendRecord主键批量加载器（可空类型）
    /// </summary>
    public class SysEmailSendRecordNullableDataLoader : BatchDataLoader<long?, SysEmailSendRecord>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysEmailSendRecordNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long?, SysEmailSendRecord>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // The (long?) cast makes the key type match the base class's key type. With keys [5,
            // null, 8] and rows for 5 and 8, the result holds entries for 5 and 8 only.
            return (await _repository.GetLoaderQuery<SysEmailSendRecord>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
