/*
 * Exception for a product of a production run that cannot be found; the constructors forward an
 * optional message and inner exception unchanged to Exception.
 */
namespace Shared.Common.Exceptions;

public class ProductionRunProductNotFoundException : Exception
{
    public ProductionRunProductNotFoundException()
    {
    }

    public ProductionRunProductNotFoundException(string message) : base(message)
    {
    }

    public ProductionRunProductNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
