/*
 * Batched SysEmailAccount lookup for long? keys. The whole batch is filtered in one query through
 * the shared provider, and the rows come back keyed by a nullable Id, matching the key type
 * callers use.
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
    /// SysEmailAccount主键批量加载器（可空类型）
    /// </summary>
    public class SysEmailAccountNullableDataLoader : BatchDataLoader<long?, SysEmailAccount>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysEmailAccountNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long?, SysEmailAccount>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // The Contains test compares each non-null Id against the long? keys, so null keys
            // match nothing. The (long?) cast aligns the dictionary key with the loader's key
            // type, and duplicate Ids would make ToDictionary throw.
            return (await _repository.GetLoaderQuery<SysEmailAccount>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
