/*
 * Supplies entity queries to GraphQL resolvers from two sources: the injected shared read-only
 * context, or a fresh context made by the factory for each loader call. Both paths run through
 * filterQuery. filterQuery narrows SysUserMessage rows to those addressed to the current user and
 * leaves every other entity type unfiltered. On the loader path, the callback must produce its
 * list before that per-call context is disposed.
 */
using Sysato.AspNetCore;
using Sysato.GraphQLServer;
using Sysato.Module.Sys.Domain;
using Microsoft.EntityFrameworkCore;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Sys.GraphQL
{
    public class SysGplQueryProvider : ISysGplQueryProvider, ITransientDependency
    {
        private readonly IDbContextFactory<SysAppDbContextGraphql> _dbContextFactory;
        private readonly ICurrentUserProvider _currentUserProvider;
        private readonly SysAppDbContextGraphql _dbContextReadonly;


        public SysGplQueryProvider(IDbContextFactory<SysAppDbContextGraphql> dbContextFactory, ICurrentUserProvider currentUserProvider, SysAppDbContextGraphql dbContextReadonly)
        {
            _dbContextFactory = dbContextFactory;
            _currentUserProvider = currentUserProvider;
            this._dbContextReadonly = dbContextReadonly;
        }

        /// <summary>
        /// Nothing runs here: the filtered query is returned unexecuted, and it executes against
        /// the injected context when the caller enumerates it.
        /// </summary>
        public async Task<IQueryable<TEntity>> GetQuery<TEntity>() where TEntity : class
        {
            return filterQuery(_dbContextReadonly.Set<TEntity>().AsQueryable());
        }

        public async Task<IList<TEntity>> GetLoaderQuery<TEntity>(Func<IQueryable<TEntity>, IList<TEntity>> fn) where TEntity : class
        {
            // The context is disposed when this method returns, so fn has to materialize the query
            // into its IList before returning; a lazy result would outlive the context.
            using var dbContext = _dbContextFactory.CreateDbContext();

            // Entities loaded through this short-lived context are not change-tracked.
            IQueryable<TEntity> query = dbContext.Set<TEntity>().AsNoTracking().AsQueryable();

            query = filterQuery(query);

            return fn(query);
        }

        /// <summary>
        /// Only SysUserMessage is restricted, to rows whose ToUserId equals the current user's Id.
        /// The cast back to IQueryable&lt;TEntity&gt; succeeds because TEntity is SysUserMessage in
        /// that branch, and every other type passes through unchanged.
        /// </summary>
        private IQueryable<TEntity> filterQuery<TEntity>(IQueryable<TEntity> query) where TEntity : class
        {
            if (typeof(TEntity) == typeof(SysUserMessage))
            {
                var user = _currentUserProvider.GetCurrentUser() ;
                return (query as IQueryable<SysUserMessage>).Where(x => x.ToUserId == user.Id) as IQueryable<TEntity>;
            }

            return query;
        }
    }
}
