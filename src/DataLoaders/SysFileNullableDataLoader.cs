/*
 * Nullable-key variant of the SysFile batch loader. Requested long? ids are gathered into one
 * LoadBatchAsync call. That call filters files by those ids through the shared provider and maps
 * each file to its Id cast to long?.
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
    /// SysFile主键批量加载器（可空类型）
    /// </summary>
    public class SysFileNullableDataLoader : BatchDataLoader<long?, SysFile>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFileNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long?, SysFile>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // Keys [3, null] with only file 3 present give a dictionary holding just 3.
            // ToDictionary throws if two rows share an Id.
            return (await _repository.GetLoaderQuery<SysFile>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
