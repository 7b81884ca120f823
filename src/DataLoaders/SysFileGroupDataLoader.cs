/*
 * Batches SysFileGroup lookups by long id. All ids requested in one batch are sent to
 * LoadBatchAsync together, which fetches the matching groups through the injected query provider
 * in a single filtered query and indexes the results by Id.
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
    /// SysFileGroup主键批量加载器
    /// </summary>
    public class SysFileGroupDataLoader : BatchDataLoader<long, SysFileGroup>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFileGroupDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysFileGroup>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // Keys with no matching group are absent from the dictionary. ToDictionary throws if
            // two returned rows share an Id.
            return (await _repository.GetLoaderQuery<SysFileGroup>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
