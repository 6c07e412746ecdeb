namespace Shared.Common.Common;

/// <summary>
/// Outcome of an operation that gives a value: Ok with the value, or failed with the messages shown to the user
/// (DocumentUtil.TryCreateHandlingUnitAsync).
/// </summary>
public sealed class OperationResult<T>
{
    private OperationResult(bool ok, T? value, List<string> errors)
    {
        Ok = ok;
        Value = value;
        Errors = errors;
    }

    public bool Ok { get; }

    public T? Value { get; }

    public List<string> Errors { get; }

    public string FirstErrorMessage() => Errors.FirstOrDefault() ?? string.Empty;

    public static OperationResult<T> Success(T value) => new(true, value, []);

    public static OperationResult<T> Fail(string error) => new(false, default, [error]);
}
