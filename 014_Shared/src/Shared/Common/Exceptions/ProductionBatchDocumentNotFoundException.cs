/*
 * Exception for a production batch document that cannot be found; its constructors add nothing
 * beyond forwarding message and inner exception to Exception.
 */
namespace Shared.Common.Exceptions;

public class ProductionBatchDocumentNotFoundException : Exception
{
    public ProductionBatchDocumentNotFoundException()
    {
    }

    public ProductionBatchDocumentNotFoundException(string message) : base(message)
    {
    }

    public ProductionBatchDocumentNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
