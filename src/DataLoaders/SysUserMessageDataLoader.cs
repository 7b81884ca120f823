/*
 * Batches lookups of SysUserMessage rows by Id. The scheduler gathers the keys requested together,
 * and LoadBatchAsync fetches them in one filtered query through the injected provider, returning
 * the rows keyed by Id.
 */
using GreenDonut;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Sys.GraphQL.DataLoaders
{
    public class SysUserMessageDataLoader
      : BatchDataLoader<long, SysUserMessage>
    {
        private readonly ISysGplQueryProvider _repository;

        public SysUserMessageDataLoader(ISysGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options)
            : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override async Task<IReadOnlyDictionary<long, SysUserMessage>> LoadBatchAsync(IReadOnlyList<long> keys, CancellationToken cancellationToken)
        {
            // The Contains filter covers the whole batch in one call; for example, keys [3, 7, 9]
            // with only 3 and 9 stored yield entries for 3 and 9 alone, and ToDictionary needs the
            // returned Ids to be distinct.
            return (await _repository.GetLoaderQuery<SysUserMessage>(q => q.Where(x => keys.Contains(x.Id)).ToList())).ToDictionary(x => x.Id, x => x);
        }
    }
}
