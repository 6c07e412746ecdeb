/*
 * Wraps every SignalR hub method call. Names on the ignore list pass straight through, while all
 * other calls first write the method name and the caller's principal to the console.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.SignalR;

namespace Server.HubFilters;

public class ActiveUserFilter : IHubFilter
{
    private readonly string[] _ignoreMethods =
    [
        "Auth_Login"
    ];

    public async ValueTask<object?> InvokeMethodAsync(HubInvocationContext invocationContext,
        Func<HubInvocationContext, ValueTask<object?>> next)
    {
        // The match is exact and case-sensitive.
        if (_ignoreMethods.Contains(invocationContext.HubMethodName))
        {
            return await next.Invoke(invocationContext);
        }

        var user = invocationContext.Context.User;
        Console.WriteLine($"ActiveUserFilter.InvokeMethodAsync ({invocationContext.HubMethodName}): {user}");

        // Neither path blocks the call: both await next and return its result.
        return await next.Invoke(invocationContext);
    }
}
