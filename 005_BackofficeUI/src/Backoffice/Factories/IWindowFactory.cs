namespace Backoffice.Factories;

/// <summary>
/// Creates the back office's windows; the search view models take one from the container.
/// </summary>
public interface IWindowFactory
{
}
