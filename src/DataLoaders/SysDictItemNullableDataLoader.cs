/*
 * Runs the same batched SysDictItem lookup as the long-keyed loader, but accepts long? ids.
 * Nullable foreign keys can therefore be passed in without unwrapping. All keys in one batch
 * become a single Contains filter, and the returned rows are indexed by their Id.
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
    /// SysDictItem主键批量加载器（可空类型）
    /// </summary>
    public class SysDictItemNullableDataLoader : BatchDataLoader<long?, SysDictItem>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysDictItemNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long?, SysDictItem>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // Each Id is cast to long? so the dictionary key type matches the loader's key type. A
            // null key equals no row's Id, so it never gets an entry.
            return (await _repository.GetLoaderQuery<SysDictItem>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
