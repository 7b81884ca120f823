/*
 * Checks three rules through /graphql. User and email-account passwords and salts come back as
 * empty strings although the table holds values. A property left out of the schema, such as
 * SysArea's usage, is rejected. User messages reach only the addressee named by X-User-Id, and a
 * request with no user gets an error.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;

namespace Sysato.Module.Sys.GraphQL.Tests;

public class SecurityTests(WebApplicationFactory<Program> factory) : ServiceTest(factory)
{
    [Fact]
    public async Task Secrets_AlwaysComeBackEmpty_AndUnboundFieldsAreNotInTheSchema()
    {
        var id = NewId();
        await Sql("insert into sys_user (id, name, password, password_salt) values ($1, 'ada', 'hash', 'salt')", id);
        await Sql("insert into sys_email_account (id, email_address, password) values ($1, 'a@b.c', 'smtp-secret')", id);
        await Sql("insert into sys_area (id, name, usage) values ($1, 'area', 'inner')", id);

        var data = (await Query($"{{ sysUserGet(id: {id}) {{ name password passwordSalt }} sysEmailAccountGet(id: {id}) {{ password }} }}")).GetProperty("data");
        Assert.Equal(("ada", "", ""), (data.GetProperty("sysUserGet").GetProperty("name").GetString(),
            data.GetProperty("sysUserGet").GetProperty("password").GetString(), data.GetProperty("sysUserGet").GetProperty("passwordSalt").GetString()));
        Assert.Equal("", data.GetProperty("sysEmailAccountGet").GetProperty("password").GetString());

        var unbound = await Query($"{{ sysAreaGet(id: {id}) {{ usage }} }}");
        Assert.Contains("usage", Error(unbound));
        // A field unknown to the schema fails validation, so the response has errors and no data
        // member at all, unlike an execution error, which leaves data with a null field.
        Assert.False(unbound.TryGetProperty("data", out _));
    }

    [Fact]
    public async Task UserMessages_ReachOnlyTheirAddressee()
    {
        var (user1, user2, toUser1, toUser2) = (NewId(), NewId(), NewId(), NewId());
        await Sql("insert into sys_user_message (id, to_user_id, title) values ($1, $3, 'for 1'), ($2, $4, 'for 2')", toUser1, toUser2, user1, user2);

        // No filter entries are sent, so only the query provider's row narrowing leaves user1 with
        // just message toUser1 in both the fetch and the gets.
        var asUser1 = (await Query($"{{ sysUserMessageFetch(input: {{page: 1, pageSize: 10}}) {{ total items {{ id }} }} own: sysUserMessageGet(id: {toUser1}) {{ id }} other: sysUserMessageGet(id: {toUser2}) {{ id }} }}", user1)).GetProperty("data");
        Assert.Equal([toUser1], Ids(asUser1.GetProperty("sysUserMessageFetch")));
        Assert.Equal(toUser1, asUser1.GetProperty("own").GetProperty("id").GetInt64());
        // Another user's message comes back as null, as if it didn't exist.
        Assert.Equal(JsonValueKind.Null, asUser1.GetProperty("other").ValueKind);

        // Without an X-User-Id header GetCurrentUser returns null, and the field fails with an
        // error instead of returning messages.
        var signedOut = await Query($"{{ sysUserMessageGet(id: {toUser1}) {{ id }} }}");
        Assert.True(signedOut.TryGetProperty("errors", out _));
        Assert.Equal(JsonValueKind.Null, signedOut.GetProperty("data").GetProperty("sysUserMessageGet").ValueKind);
    }
}
