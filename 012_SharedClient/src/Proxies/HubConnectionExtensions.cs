/*
 * Turns a SignalR hub connection into typed endpoints: one method registers a client-side callback
 * provider, the other returns a server-call proxy. Each picks its behaviour by comparing T against
 * a single supported interface and throws for any other type.
 */
namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    [HubClientProxyAttribute()]
    public static System.IDisposable ClientRegistration<T>(this Microsoft.AspNetCore.SignalR.Client.HubConnection connection, T provider)
    {
        if ((provider == null))
        {
            throw new System.ArgumentNullException("provider");
        }

        if ((typeof(T) == typeof(Shared.Common.Interfaces.IApiHubClientAutoGen)))
        {
            // T is unconstrained, so the provider is cast through object to reach the interface
            // type.
            return new CallbackProviderRegistration(RegisterSharedCommonInterfacesIApiHubClientAutoGen(connection, ((Shared.Common.Interfaces.IApiHubClientAutoGen)(object)(provider))));
        }

        // Reached for any T other than the one supported callback interface.
        throw new System.ArgumentException("T");
    }

    [HubServerProxyAttribute()]
    public static T ServerProxy<T>(this Microsoft.AspNetCore.SignalR.Client.HubConnection connection)
    {
        if ((typeof(T) == typeof(Shared.Common.Interfaces.IApiHub)))
        {
            // The double cast through object lets the concrete proxy be returned as the
            // unconstrained T.
            return ((T)(object)(new GeneratedIApiHub(connection)));
        }

        throw new System.ArgumentException("T");
    }
}
