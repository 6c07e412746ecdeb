namespace Shared.Common.Interfaces;

/// <summary>
/// The client side of the hub: what the server's ApiHub (Hub&lt;IApiHubClient&gt;) can call on
/// its clients. BaseApiHubClient implements it and turns each call into an entity event.
/// </summary>
public interface IApiHubClient : IApiHubClientAutoGen
{
}
