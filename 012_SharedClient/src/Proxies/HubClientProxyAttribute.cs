/*
 * Declares a marker attribute with no members that can only be applied to methods.
 */
using System;

namespace Shared.Client.Proxies;

[AttributeUsage(AttributeTargets.Method)]
class HubClientProxyAttribute : Attribute
{
}
