/*
 * Batches SysDictItem lookups by long id. GreenDonut's BatchDataLoader gathers the ids requested
 * while one batch is pending and then calls LoadBatchAsync once for all of them. That call fetches
 * every matching row through the injected query provider and returns the rows keyed by Id.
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
    /// SysDictItem主键批量加载器
    /// </summary>
    public class SysDictItemDataLoader : BatchDataLoader<long, SysDictItem>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysDictItemDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysDictItem>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // The delegate keeps only rows whose Id is in this batch and materialises them with
            // ToList. Ids with no matching row get no dictionary entry, and ToDictionary throws if
            // two returned rows share an Id.
            return (await _repository.GetLoaderQuery<SysDictItem>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
