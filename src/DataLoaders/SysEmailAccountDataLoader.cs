/*
 * Batches SysEmailAccount lookups by long id. The base class collects the requested ids and hands
 * them to LoadBatchAsync in one call. That call queries the injected provider for all matching
 * accounts at once and returns them in a dictionary keyed by Id.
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
    /// SysEmailAccount主键批量加载器
    /// </summary>
    public class SysEmailAccountDataLoader : BatchDataLoader<long, SysEmailAccount>
    {
        private readonly ISysGplQueryProvider _repository;

        /// <summary>
        /// The batch scheduler controls when queued keys are flushed into a LoadBatchAsync call.
        /// The options go to the base class unchanged.
        /// </summary>
        public SysEmailAccountDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysEmailAccount>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // A missing id simply has no entry in the result. Two rows with the same Id would make
            // ToDictionary throw.
            return (await _repository.GetLoaderQuery<SysEmailAccount>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
