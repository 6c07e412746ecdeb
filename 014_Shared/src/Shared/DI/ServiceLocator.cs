using Microsoft.Extensions.DependencyInjection;

namespace Shared.DI.Infrastructure;

/// <summary>
/// Gives code that is not built by the container (windows, dialogs, view models created in XAML)
/// access to the application's services. The program sets <see cref="ServiceProvider"/> once the
/// container is built.
/// </summary>
public static class ServiceLocator
{
    public static IServiceProvider? ServiceProvider { get; set; }

    public static T GetRequiredService<T>() where T : notnull
        => (ServiceProvider ?? throw new InvalidOperationException("ServiceLocator.ServiceProvider is not set.")).GetRequiredService<T>();

    public static IServiceScope CreateScope()
        => (ServiceProvider ?? throw new InvalidOperationException("ServiceLocator.ServiceProvider is not set.")).CreateScope();
}
