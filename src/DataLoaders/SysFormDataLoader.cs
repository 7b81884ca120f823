/*
 * Batches SysForm lookups by long id. The base class collects the ids requested while a batch is
 * pending and hands them to LoadBatchAsync once. It queries the injected provider for those forms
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
    /// SysForm主键批量加载器
    /// </summary>
    public class SysFormDataLoader : BatchDataLoader<long, SysForm>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFormDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysForm>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // Forms not found for a requested id leave that key out of the dictionary. Two
            // returned rows with the same Id would make ToDictionary throw.
            return (await _repository.GetLoaderQuery<SysForm>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
