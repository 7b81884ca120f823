/*
 * Nullable-key variant of the SysForm batch loader. It accepts long? ids, fetches every matching
 * form through the shared provider in one call, and returns the forms keyed by their Id cast to
 * long?.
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
    /// SysForm主键批量加载器（可空类型）
    /// </summary>
    public class SysFormNullableDataLoader : BatchDataLoader<long?, SysForm>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysFormNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long?, SysForm>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // Because Id is compared against long? keys, a null key matches no form and gets no
            // entry. The cast keeps the dictionary type equal to the loader's key type.
            return (await _repository.GetLoaderQuery<SysForm>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
