using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;

namespace Sysato.Module.Sys.GraphQL.Tests;

/// <summary>
/// Runs the program as it starts, against the database of src/appsettings.json; each test puts in
/// its own rows, under ids that no other test uses.
/// </summary>
public abstract class ServiceTest(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
{
    protected WebApplicationFactory<Program> Factory { get; } = factory;

    protected static long NewId() => Random.Shared.NextInt64(1, 1L << 50);

    /// <summary>
    /// Runs SQL whose values are given as the parameters $1, $2, ...
    /// </summary>
    protected async Task Sql(string sql, params object[] values)
    {
        await using var dataSource = NpgsqlDataSource.Create(Factory.Services.GetRequiredService<IConfiguration>().GetConnectionString("Sys"));
        await using var command = dataSource.CreateCommand(sql);
        foreach (var value in values) command.Parameters.Add(new NpgsqlParameter { Value = value });
        await command.ExecuteNonQueryAsync();
    }

    /// <summary>
    /// Posts a GraphQL query to /graphql, as the user of that id when one is given.
    /// </summary>
    protected async Task<JsonElement> Query(string query, long? userId = null)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, "/graphql") { Content = JsonContent.Create(new { query }) };
        if (userId != null) request.Headers.Add("X-User-Id", userId.ToString());
        var response = await Factory.CreateClient().SendAsync(request);
        return (await response.Content.ReadFromJsonAsync<JsonElement>());
    }

    protected static long[] Ids(JsonElement page) => page.GetProperty("items").EnumerateArray().Select(x => x.GetProperty("id").GetInt64()).ToArray();

    protected static string Error(JsonElement result) => result.GetProperty("errors")[0].GetProperty("message").GetString();
}
