using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Sysato.Module.Sys.GraphQL.Tests;

public class FetchTests(WebApplicationFactory<Program> factory) : ServiceTest(factory)
{
    private static readonly string[] RecordTypes =
    [
        "SysArea", "SysBanner", "SysCity", "SysCurrency", "SysDict", "SysDictItem", "SysEmailAccount", "SysEmailSendRecord",
        "SysFile", "SysFileGroup", "SysForm", "SysFormItem", "SysMenu", "SysOperationLog", "SysPage", "SysPageLayout",
        "SysPageWidget", "SysPermission", "SysProvince", "SysRole", "SysSetting", "SysShippingCompany", "SysSvgIcon",
        "SysUser", "SysUserMessage"
    ];

    [Fact]
    public async Task EveryFetchAndGetField_AnswersFromItsTable()
    {
        var id = NewId();
        foreach (var type in RecordTypes)
        {
            var table = Regex.Replace(type, "(?<!^)([A-Z])", "_$1").ToLowerInvariant();
            await Sql(type == "SysUserMessage" ? $"insert into {table} (id, to_user_id) values ($1, $1)" : $"insert into {table} (id) values ($1)", id);
        }

        var fields = RecordTypes.Select(type => char.ToLowerInvariant(type[0]) + type[1..]).Select(field =>
            $"{field}Fetch(input: {{page: 1, pageSize: 5, filters: [{{name: \"id\", value: \"{id}\"}}]}}) {{ total items {{ id }} }} {field}Get(id: {id}) {{ id }}");
        var data = (await Query("{ " + string.Join(" ", fields) + " }", userId: id)).GetProperty("data");

        foreach (var field in data.EnumerateObject())
        {
            var value = field.Name.EndsWith("Fetch") ? field.Value.GetProperty("items")[0] : field.Value;
            Assert.True(value.ValueKind == JsonValueKind.Object && value.GetProperty("id").GetInt64() == id, field.Name);
        }
        Assert.Equal(50, data.EnumerateObject().Count());
    }

    [Fact]
    public async Task Fetch_GivesTheTotalAndTheRequestedPageOrderedById()
    {
        var province = NewId();
        var first = NewId();
        foreach (var id in new[] { first + 2, first, first + 1 })
        {
            await Sql("insert into sys_city (id, name, province_id) values ($1, 'city', $2)", id, province);
        }

        var result = await Query($$"""
            { one: sysCityFetch(input: {page: 1, pageSize: 2, filters: [{name: "provinceId", value: "{{province}}"}]}) { total items { id } }
              two: sysCityFetch(input: {page: 2, pageSize: 2, filters: [{name: "provinceId", value: "{{province}}"}]}) { total items { id } } }
            """);

        var data = result.GetProperty("data");
        Assert.Equal(3, data.GetProperty("one").GetProperty("total").GetInt32());
        Assert.Equal([first, first + 1], Ids(data.GetProperty("one")));
        Assert.Equal([first + 2], Ids(data.GetProperty("two")));
    }

    [Fact]
    public async Task FieldFilter_NarrowsByThePropertyOfThatNameInAnyCase_AndAnUnknownNameFails()
    {
        var (province, other, city, sameName, elsewhere) = (NewId(), NewId(), NewId(), NewId(), NewId());
        await Sql("insert into sys_city (id, name, province_id) values ($1, 'Harbour', $4), ($2, 'Hill', $4), ($3, 'Harbour', $5)",
            city, sameName, elsewhere, province, other);

        var narrowed = await Query($$"""
            { sysCityFetch(input: {page: 1, pageSize: 10, filters: [{name: "PROVINCEID", value: "{{province}}"}, {name: "name", value: "Harbour"}]}) { total items { id } } }
            """);
        Assert.Equal([city], Ids(narrowed.GetProperty("data").GetProperty("sysCityFetch")));

        var unknown = await Query("""{ sysCityFetch(input: {page: 1, pageSize: 10, filters: [{name: "mayor", value: "x"}]}) { total } }""");
        Assert.Contains("mayor", Error(unknown));
        Assert.Equal(JsonValueKind.Null, unknown.GetProperty("data").GetProperty("sysCityFetch").ValueKind);
    }

    [Fact]
    public async Task Get_GivesTheRecord_OrNullForAnIdWithNoRecord()
    {
        var id = NewId();
        await Sql("insert into sys_user (id, name) values ($1, 'grace')", id);

        var data = (await Query($"{{ found: sysUserGet(id: {id}) {{ name }} missing: sysUserGet(id: {id + 1}) {{ name }} }}")).GetProperty("data");

        Assert.Equal("grace", data.GetProperty("found").GetProperty("name").GetString());
        Assert.Equal(JsonValueKind.Null, data.GetProperty("missing").ValueKind);
    }
}
