namespace Backoffice.Factories;

public class WindowFactory : IWindowFactory
{
}
