/*
 * Exception for an egg grader that cannot be found; each constructor passes its message and inner
 * exception straight to Exception.
 */
namespace Shared.Common.Exceptions;

public class EggGraderNotFoundException : Exception
{
    public EggGraderNotFoundException()
    {
    }

    public EggGraderNotFoundException(string message) : base(message)
    {
    }

    public EggGraderNotFoundException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
