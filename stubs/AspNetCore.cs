// Small replacement for the Sysato.AspNetCore library: only the members this project calls.
using Microsoft.AspNetCore.Http;

namespace Sysato.AspNetCore;

public interface ICurrentUserProvider
{
    /// <summary>
    /// The signed-in user, or null when nobody is signed in.
    /// </summary>
    CurrentUser GetCurrentUser();
}

public class CurrentUser
{
    public long Id { get; init; }
}

/// <summary>
/// Sign-in stand-in: sign-in is not rebuilt here, so the current user's id is taken from the
/// request's X-User-Id header; without that header there is no user.
/// </summary>
public class HeaderCurrentUserProvider(IHttpContextAccessor httpContextAccessor) : ICurrentUserProvider
{
    public CurrentUser GetCurrentUser()
    {
        var header = httpContextAccessor.HttpContext?.Request.Headers["X-User-Id"].ToString();
        return long.TryParse(header, out var id) ? new CurrentUser { Id = id } : null;
    }
}
