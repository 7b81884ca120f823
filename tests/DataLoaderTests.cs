/*
 * Resolves the module's data loaders from the program's container, each in a new scope whose
 * HttpContext carries an X-User-Id header. The loaders then run against rows that each test
 * inserts under random ids. The tests check that every loader resolves and loads, that the message
 * loaders see only the signed-in user's rows, that results follow key order with null for a
 * missing key, and that grouped loaders give an empty group for a parent without children.
 */
using GreenDonut;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Sysato.Module.Sys.GraphQL.DataLoaders;
using Sysato.Module.Sys.GraphQL.GroupedDataLoaders;

namespace Sysato.Module.Sys.GraphQL.Tests;

/// <summary>
/// The loaders as the program registers them, from a scope of its own container. GreenDonut
/// refuses a null key before a loader sees it, so the nullable loaders are given ids.
/// </summary>
public class DataLoaderTests(WebApplicationFactory<Program> factory) : ServiceTest(factory)
{
    /// <summary>
    /// A new scope, as a request of the signed-in user of that id has it.
    /// </summary>
    private IServiceProvider Scope(long userId = 0)
    {
        var services = Factory.Services.CreateScope().ServiceProvider;
        // The id is written as a header that HeaderCurrentUserProvider parses; with the default 0
        // the header holds "0", which parses, so a user of id 0 counts as signed in rather than
        // nobody.
        services.GetRequiredService<IHttpContextAccessor>().HttpContext = new DefaultHttpContext { Request = { Headers = { ["X-User-Id"] = userId.ToString() } } };
        return services;
    }

    private T Loader<T>(long userId = 0) => Scope(userId).GetRequiredService<T>();

    [Fact]
    public async Task EveryLoaderOfTheModule_ResolvesFromTheProgramsContainerAndLoads()
    {
        var loaders = typeof(SysCityDataLoader).Assembly.GetTypes().Where(t => typeof(IDataLoader).IsAssignableFrom(t)).ToList();

        // The count of IDataLoader types in the module's assembly, so adding or removing a loader
        // changes this number.
        Assert.Equal(54, loaders.Count);
        foreach (var type in loaders)
        {
            // A fresh random id matches no row, so each loader must give null or an empty array;
            // the type name is the assertion message, naming the loader that fails.
            var loaded = await ((IDataLoader)Scope().GetRequiredService(type)).LoadAsync(NewId());
            Assert.True(loaded is null or Array { Length: 0 }, type.Name);
        }
    }

    [Fact]
    public async Task UserMessageLoaders_SeeOnlyTheSignedInUsersMessages()
    {
        var (user1, user2, toUser1, toUser2) = (NewId(), NewId(), NewId(), NewId());
        // With $1 = toUser1, $2 = toUser2, $3 = user1 and $4 = user2, message toUser1 is addressed
        // to user1 and message toUser2 to user2.
        await Sql("insert into sys_user_message (id, to_user_id) values ($1, $3), ($2, $4)", toUser1, toUser2, user1, user2);

        // Keys are message ids; signed in as user1, the loader returns toUser2's message as null
        // in its slot, which the assertions show as 0.
        var messages = await Loader<SysUserMessageDataLoader>(user1).LoadAsync([toUser1, toUser2]);
        // The keys are reversed here to show that results follow the key order, not the row order.
        var nullableMessages = await Loader<SysUserMessageNullableDataLoader>(user1).LoadAsync([toUser2, toUser1]);

        Assert.Equal([toUser1, 0], messages.Select(x => x?.Id ?? 0));
        Assert.Equal([0, toUser1], nullableMessages.Select(x => x?.Id ?? 0));
    }

    [Fact]
    public async Task PlainNullableAndBatchLoaders_LoadManyIdsAtOnce_AndGiveNullForAMissingId()
    {
        var (a, b, missing) = (NewId(), NewId(), NewId());
        await Sql("insert into sys_city (id, name) values ($1, 'a'), ($2, 'b')", a, b);
        await Sql("insert into sys_role (id, name) values ($1, 'a'), ($2, 'b')", a, b);
        await Sql("insert into sys_dict (id, label) values ($1, 'a'), ($2, 'b')", a, b);
        await Sql("insert into sys_province (id, name) values ($1, 'a'), ($2, 'b')", a, b);

        var cities = await Loader<SysCityDataLoader>().LoadAsync([a, missing, b]);
        var nullableCities = await Loader<SysCityNullableDataLoader>().LoadAsync([b, missing, a]);
        var roles = await Loader<SysRoleBatchDataLoader>().LoadAsync([a, missing, b]);
        var dicts = await Loader<SysDictBatchDataLoader>().LoadAsync([a, missing, b]);
        var provinces = await Loader<SysProvinceDataLoader>().LoadAsync([b, missing, a]);

        // Null maps to 0, which can't clash with a real id, since NewId draws from 1 upward; [a,
        // missing, b] must give [a, 0, b].
        Assert.Equal([a, 0, b], cities.Select(x => x?.Id ?? 0));
        Assert.Equal([b, 0, a], nullableCities.Select(x => x?.Id ?? 0));
        Assert.Equal([a, 0, b], roles.Select(x => x?.Id ?? 0));
        Assert.Equal([a, 0, b], dicts.Select(x => x?.Id ?? 0));
        Assert.Equal([b, 0, a], provinces.Select(x => x?.Id ?? 0));
    }

    [Fact]
    public async Task GroupedLoaders_GiveTheChildrenOfEachParent_AndAnEmptyGroupForNone()
    {
        var (dict, emptyDict, item1, item2) = (NewId(), NewId(), NewId(), NewId());
        await Sql("insert into sys_dict_item (id, dict_id) values ($1, $3), ($2, $3)", item1, item2, dict);
        var (menu, leaf, child) = (NewId(), NewId(), NewId());
        // With $1 = menu, $2 = child and $3 = leaf, both rows hang under menu, so leaf has no
        // children and its group is empty.
        await Sql("insert into sys_menu (id, parent_id) values ($1, null), ($2, $1), ($3, $1)", menu, child, leaf);

        var items = await Loader<SysDictItemByTypeGroupedDataLoader>().LoadAsync([dict, emptyDict]);
        var menus = await Loader<SysMenuByParentIdGroupedDataLoader>().LoadAsync([menu, leaf]);

        // Only the members of a group are compared, so both sides are sorted first.
        Assert.Equal(new[] { item1, item2 }.Order(), items[0].Select(x => x.Id).Order());
        Assert.Empty(items[1]);
        Assert.Equal(new[] { child, leaf }.Order(), menus[0].Select(x => x.Id).Order());
        Assert.Empty(menus[1]);
    }
}
