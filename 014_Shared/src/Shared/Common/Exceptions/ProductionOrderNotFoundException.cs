/*
 * Exception for a production order that cannot be found; the constructors only forward an optional
 * message and inner exception to Exception.
 */
namespace Shared.Common.Exceptions;

public class ProductionOrderNotFoundException : Exception
{
    public ProductionOrderNotFoundException()
    {
    }

    public ProductionOrderNotFoundException(string message) : base(message)
    {
    }

    public ProductionOrderNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
