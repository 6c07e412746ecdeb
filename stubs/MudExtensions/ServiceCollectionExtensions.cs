// Stands in for CodeBeam.MudBlazor.Extensions (MudExtensions.Services.AddMudExtensions), which no registry here serves.
// The web client uses none of its components: registering it adds nothing.
using Microsoft.Extensions.DependencyInjection;

namespace MudExtensions.Services;

public static class ExtensionServiceCollectionExtensions
{
    public static IServiceCollection AddMudExtensions(this IServiceCollection services)
    {
        return services;
    }
}
