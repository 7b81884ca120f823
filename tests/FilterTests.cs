using Microsoft.AspNetCore.Mvc.Testing;

namespace Sysato.Module.Sys.GraphQL.Tests;

public class FilterTests(WebApplicationFactory<Program> factory) : ServiceTest(factory)
{
    private async Task<long[]> Fetch(string field, params (string Name, string Value)[] filters)
    {
        var entries = string.Join(", ", filters.Select(f => $"{{name: \"{f.Name}\", value: \"{f.Value}\"}}"));
        var result = await Query($"{{ {field}(input: {{page: 1, pageSize: 10, filters: [{entries}]}}) {{ items {{ id }} }} }}");
        return Ids(result.GetProperty("data").GetProperty(field)).Order().ToArray();
    }

    [Fact]
    public async Task BannerKeyword_MatchesTheLabelOrTheLink()
    {
        var tag = Guid.NewGuid().ToString("N");
        var (byLabel, byHref, neither) = (NewId(), NewId(), NewId());
        await Sql("insert into sys_banner (id, label, href) values ($1, $4, 'x'), ($2, 'x', $4), ($3, 'x', 'x')", byLabel, byHref, neither, "a" + tag + "b");

        Assert.Equal(new[] { byLabel, byHref }.Order(), await Fetch("sysBannerFetch", ("keyword", tag)));
    }

    [Fact]
    public async Task UserKeyword_MatchesTheNameThePhoneOrTheNickname()
    {
        var tag = Guid.NewGuid().ToString("N");
        var (byName, byPhone, byNickName, byRealName) = (NewId(), NewId(), NewId(), NewId());
        await Sql("""
            insert into sys_user (id, name, phone, nick_name, real_name)
            values ($1, $5, 'x', 'x', 'x'), ($2, 'x', $5, 'x', 'x'), ($3, 'x', 'x', $5, 'x'), ($4, 'x', 'x', 'x', $5)
            """, byName, byPhone, byNickName, byRealName, tag);

        Assert.Equal(new[] { byName, byPhone, byNickName }.Order(), await Fetch("sysUserFetch", ("keyword", tag)));
    }

    [Fact]
    public async Task MenuIsRoot_KeepsOnlyMenusWithoutParent()
    {
        var tag = Guid.NewGuid().ToString("N");
        var (root, child) = (NewId(), NewId());
        await Sql("insert into sys_menu (id, name, parent_id) values ($1, $3, null), ($2, $3, $1)", root, child, tag);

        Assert.Equal(new[] { root, child }.Order(), await Fetch("sysMenuFetch", ("keyword", tag)));
        Assert.Equal([root], await Fetch("sysMenuFetch", ("keyword", tag), ("isRoot", "")));
    }

    [Fact]
    public async Task PermissionIsRootAndIsHidden_WhereRowsOfType1AlwaysPass()
    {
        var tag = Guid.NewGuid().ToString("N");
        var (hidden, shown, hiddenType1, child) = (NewId(), NewId(), NewId(), NewId());
        await Sql("""
            insert into sys_permission (id, name, type, is_hidden, parent_id)
            values ($1, $5, 0, true, null), ($2, $5, 0, false, null), ($3, $5, 1, true, null), ($4, $5, 0, false, $1)
            """, hidden, shown, hiddenType1, child, tag);

        Assert.Equal(new[] { hidden, shown, hiddenType1 }.Order(), await Fetch("sysPermissionFetch", ("keyword", tag), ("isRoot", "")));
        Assert.Equal(new[] { shown, hiddenType1, child }.Order(), await Fetch("sysPermissionFetch", ("keyword", tag), ("isHidden", "False")));
        Assert.Equal(new[] { hidden, hiddenType1 }.Order(), await Fetch("sysPermissionFetch", ("keyword", tag), ("isHidden", "true")));

        var notBoolean = await Query("""{ sysPermissionFetch(input: {page: 1, pageSize: 10, filters: [{name: "isHidden", value: "yes"}]}) { total } }""");
        Assert.True(notBoolean.TryGetProperty("errors", out _));
        Assert.Equal(System.Text.Json.JsonValueKind.Null, notBoolean.GetProperty("data").GetProperty("sysPermissionFetch").ValueKind);
    }
}
