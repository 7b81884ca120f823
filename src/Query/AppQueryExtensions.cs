/*
 * Adds read-only query fields to the GraphQL AppQuery type, two per system entity: a paged fetch
 * driven by a dynamic fetch input, and a lookup by numeric id. Each resolver receives the AppQuery
 * instance as its parent and takes the shared ISysGplQueryProvider from the service container. It
 * then hands everything to AppQuery's QueryEntity or QueryEntityById, so all filtering, paging and
 * loading happen there. Each fetch resolver also takes a GqlDynamicFetchFilter closed over its own
 * entity type; that is the only per-entity service it needs. The class keeps no state, so every
 * call depends only on its arguments and injected services.
 */
namespace Sysato.Module.Sys.GraphQL.Query;

using System.Threading.Tasks;
using global::Sysato.GraphQLServer;
using global::Sysato.GraphQLServer.GqlDynamicFetch;
using global::Sysato.Module.Sys.Domain;
using HotChocolate;
using HotChocolate.Types;

/// <summary>
/// The attribute merges these methods into the AppQuery object type rather than creating a new
/// type, which is why the [Parent] parameter can supply the AppQuery value being resolved. To add
/// an entity, add one more Fetch/Get pair in the same shape.
/// </summary>
[ExtendObjectType(typeof(AppQuery))]
public class AppQueryExtensions
{
    /// <summary>
    /// Paged listing of SysArea: the criteria in input are interpreted by QueryEntity together with
    /// the filter, and this method adds no rules of its own.
    /// </summary>
    public async Task<PageResult<SysArea>> SysAreaFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysArea> filter)
    {
        // Unlike the Get resolvers, no type argument is written here, so the filter is the only
        // argument that carries the entity type. A GqlDynamicFetchFilter<SysArea> must be
        // resolvable from the service container, or this field fails when it is resolved.
        return await appQuery.QueryEntity(input, query, filter);
    }

    /// <summary>
    /// Single-entity lookup. Because id is the value type long, the GraphQL argument is required
    /// and cannot be sent as null.
    /// </summary>
    public async Task<SysArea> SysAreaGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        // The explicit type argument is needed because neither id nor query carries the entity
        // type. Whatever QueryEntityById yields for an id with no matching row is passed through
        // unchanged.
        return await appQuery.QueryEntityById<SysArea>(id, query);
    }

    /// <summary>
    /// SysBanner and SysArea use separate closed filter types, so each fetch resolver gets its own
    /// filter service instead of one shared instance.
    /// </summary>
    public async Task<PageResult<SysBanner>> SysBannerFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysBanner> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysBanner> SysBannerGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        // Same generic lookup as every other Get resolver, with only the type argument changed.
        return await appQuery.QueryEntityById<SysBanner>(id, query);
    }

    /// <summary>
    /// The pairs follow alphabetical order by entity name; keeping that order makes a missing Fetch
    /// or Get easy to spot.
    /// </summary>
    public async Task<PageResult<SysCity>> SysCityFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysCity> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysCity> SysCityGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        // If the type argument here named a different entity than the declared return type, the
        // call would not compile, which keeps each pair consistent.
        return await appQuery.QueryEntityById<SysCity>(id, query);
    }

    /// <summary>
    /// SysCurrency listing; paging and filtering behave exactly as in SysAreaFetch because both
    /// delegate to the same QueryEntity call.
    /// </summary>
    public async Task<PageResult<SysCurrency>> SysCurrencyFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysCurrency> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysCurrency> SysCurrencyGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysCurrency>(id, query);
    }

    /// <summary>
    /// SysDict and SysDictItem are exposed as independent fields, and nothing in these resolvers
    /// links items to a dictionary.
    /// </summary>
    public async Task<PageResult<SysDict>> SysDictFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysDict> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysDict> SysDictGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysDict>(id, query);
    }

    public async Task<PageResult<SysDictItem>> SysDictItemFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysDictItem> filter)
    {
        // Any restriction of SysDictItem rows to one dictionary can only arrive through input and
        // the typed filter, since this resolver passes nothing else.
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysDictItem> SysDictItemGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysDictItem>(id, query);
    }

    /// <summary>
    /// SysEmailAccount rows are returned through the same generic path, with no field masking in
    /// this resolver, so whatever QueryEntity loads reaches the response.
    /// </summary>
    public async Task<PageResult<SysEmailAccount>> SysEmailAccountFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysEmailAccount> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysEmailAccount> SysEmailAccountGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysEmailAccount>(id, query);
    }

    /// <summary>
    /// SysEmailSendRecord fetch; like the others, it awaits the delegated task directly, so
    /// exceptions from QueryEntity surface as field errors for this field.
    /// </summary>
    public async Task<PageResult<SysEmailSendRecord>> SysEmailSendRecordFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysEmailSendRecord> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysEmailSendRecord> SysEmailSendRecordGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysEmailSendRecord>(id, query);
    }

    /// <summary>
    /// SysFile and SysFileGroup are queried separately; a grouping relationship between them is not
    /// resolved here.
    /// </summary>
    public async Task<PageResult<SysFile>> SysFileFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysFile> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysFile> SysFileGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysFile>(id, query);
    }

    public async Task<PageResult<SysFileGroup>> SysFileGroupFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysFileGroup> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysFileGroup> SysFileGroupGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysFileGroup>(id, query);
    }

    /// <summary>
    /// SysForm listing, delegating to QueryEntity with a GqlDynamicFetchFilter&lt;SysForm&gt;
    /// resolved per request from the container.
    /// </summary>
    public async Task<PageResult<SysForm>> SysFormFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysForm> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysForm> SysFormGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysForm>(id, query);
    }

    /// <summary>
    /// SysFormItem has no parent-form argument of its own, so narrowing to one form depends on the
    /// dynamic input.
    /// </summary>
    public async Task<PageResult<SysFormItem>> SysFormItemFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysFormItem> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysFormItem> SysFormItemGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysFormItem>(id, query);
    }

    /// <summary>
    /// SysMenu is returned as a flat page; this resolver builds no tree from the rows it receives.
    /// </summary>
    public async Task<PageResult<SysMenu>> SysMenuFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysMenu> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysMenu> SysMenuGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysMenu>(id, query);
    }

    /// <summary>
    /// SysOperationLog listing; the size of each page is governed by input and QueryEntity, not by
    /// this method.
    /// </summary>
    public async Task<PageResult<SysOperationLog>> SysOperationLogFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysOperationLog> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysOperationLog> SysOperationLogGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysOperationLog>(id, query);
    }

    /// <summary>
    /// SysPage, SysPageLayout and SysPageWidget each get their own pair, with no composition across
    /// them at this layer.
    /// </summary>
    public async Task<PageResult<SysPage>> SysPageFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysPage> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysPage> SysPageGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysPage>(id, query);
    }

    public async Task<PageResult<SysPageLayout>> SysPageLayoutFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysPageLayout> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysPageLayout> SysPageLayoutGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysPageLayout>(id, query);
    }

    public async Task<PageResult<SysPageWidget>> SysPageWidgetFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysPageWidget> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysPageWidget> SysPageWidgetGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysPageWidget>(id, query);
    }

    /// <summary>
    /// SysPermission fetch, sharing the one injected query provider with every other resolver in
    /// this class.
    /// </summary>
    public async Task<PageResult<SysPermission>> SysPermissionFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysPermission> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysPermission> SysPermissionGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysPermission>(id, query);
    }

    public async Task<PageResult<SysProvince>> SysProvinceFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysProvince> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysProvince> SysProvinceGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysProvince>(id, query);
    }

    /// <summary>
    /// SysRole listing; any role-to-permission or role-to-user relation is not loaded by this
    /// resolver.
    /// </summary>
    public async Task<PageResult<SysRole>> SysRoleFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysRole> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysRole> SysRoleGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysRole>(id, query);
    }

    /// <summary>
    /// SysSetting rows are paged like any other entity, with no lookup by key offered here, only by
    /// numeric id.
    /// </summary>
    public async Task<PageResult<SysSetting>> SysSettingFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysSetting> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysSetting> SysSettingGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysSetting>(id, query);
    }

    /// <summary>
    /// SysShippingCompany fetch, using the standard QueryEntity path with its own closed filter
    /// type.
    /// </summary>
    public async Task<PageResult<SysShippingCompany>> SysShippingCompanyFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysShippingCompany> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysShippingCompany> SysShippingCompanyGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysShippingCompany>(id, query);
    }

    /// <summary>
    /// SysSvgIcon listing; icon content is returned only as far as QueryEntity loads it.
    /// </summary>
    public async Task<PageResult<SysSvgIcon>> SysSvgIconFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysSvgIcon> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysSvgIcon> SysSvgIconGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysSvgIcon>(id, query);
    }

    /// <summary>
    /// SysUser fetch, using the same QueryEntity call as every other entity, with no user-specific
    /// handling in this method.
    /// </summary>
    public async Task<PageResult<SysUser>> SysUserFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysUser> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysUser> SysUserGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        return await appQuery.QueryEntityById<SysUser>(id, query);
    }

    /// <summary>
    /// SysUserMessage listing; this resolver adds no restriction to the current user, so any such
    /// restriction must come from input or the filter.
    /// </summary>
    public async Task<PageResult<SysUserMessage>> SysUserMessageFetch(
        [Parent] AppQuery appQuery,
        GqlDynamicFetchInput input,
        [Service] ISysGplQueryProvider query,
        [Service]
            GqlDynamicFetchFilter<SysUserMessage> filter)
    {
        return await appQuery.QueryEntity(input, query, filter);
    }

    public async Task<SysUserMessage> SysUserMessageGet(
        [Parent] AppQuery appQuery,
        long id,
        [Service] ISysGplQueryProvider query)
    {
        // Final pair: it is built the same way as the first, and a new entity added after it
        // should repeat this two-method pattern.
        return await appQuery.QueryEntityById<SysUserMessage>(id, query);
    }
}
