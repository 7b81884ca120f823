/*
 * Batches SysFormItem lookups by long id. All ids requested in a batch reach LoadBatchAsync
 * together. It runs one filtered query through the injected provider and returns the matching
 * items in a dictionary keyed by Id.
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
    /// SysFormItem主键批量加载器
    /// </summary>
    public class SysFormItemDataLoader : BatchDataLoader<long, SysFormItem>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFormItemDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysFormItem>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // The Where clause restricts rows to this batch's ids and ToList materialises them.
            // Ids without an item get no dictionary entry.
            return (await _repository.GetLoaderQuery<SysFormItem>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
