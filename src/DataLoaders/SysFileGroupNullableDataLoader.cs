/*
 * Batched SysFileGroup lookup for long? ids. It lets nullable references be passed straight to the
 * loader. One query fetches every group whose Id appears among the keys, and the rows are returned
 * keyed by their Id as a long?.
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
    /// SysFileGroup主键批量加载器（可空类型）
    /// </summary>
    public class SysFileGroupNullableDataLoader : BatchDataLoader<long?, SysFileGroup>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFileGroupNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long?, SysFileGroup>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // A null key equals no group's Id, so it receives no entry. The (long?) cast aligns
            // the dictionary key with the loader's key type.
            return (await _repository.GetLoaderQuery<SysFileGroup>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
