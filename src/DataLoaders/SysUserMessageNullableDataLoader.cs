/*
 * Does the same batched Id lookup of SysUserMessage rows, but for callers whose keys are nullable
 * longs, so they can pass such keys straight in.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Sys.GraphQL.DataLoaders
{
    public class SysUserMessageNullableDataLoader
      : BatchDataLoader<long?, SysUserMessage>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysUserMessageNullableDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        /// <summary>
        /// Each Id is cast to long? so the dictionary's key type matches the batch keys; for
        /// example, keys [5, null] with row 5 stored give a single entry, 5.
        /// </summary>
        protected override async Task<IReadOnlyDictionary<long?, SysUserMessage>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
        {
            // A null key never equals a row's Id, so it gets no entry.
            return (await _repository.GetLoaderQuery<SysUserMessage>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => (long?)x.Id, x => x);
        }
    }
}
