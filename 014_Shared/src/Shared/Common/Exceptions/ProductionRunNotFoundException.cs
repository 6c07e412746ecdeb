/*
 * Exception for a production run that cannot be found; its three constructors simply pass the
 * message and inner exception to Exception.
 */
namespace Shared.Common.Exceptions;

public class ProductionRunNotFoundException : Exception
{
    public ProductionRunNotFoundException()
    {
    }

    public ProductionRunNotFoundException(string message) : base(message)
    {
    }

    public ProductionRunNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
