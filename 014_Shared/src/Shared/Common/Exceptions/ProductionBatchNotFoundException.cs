/*
 * Exception for a production batch that cannot be found; the three constructors forward an
 * optional message and inner exception to Exception.
 */
namespace Shared.Common.Exceptions;

public class ProductionBatchNotFoundException : Exception
{
    public ProductionBatchNotFoundException()
    {
    }

    public ProductionBatchNotFoundException(string message) : base(message)
    {
    }

    public ProductionBatchNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
