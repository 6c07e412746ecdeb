namespace Shared.Common.Common;

/// <summary>
/// Outcome of a validator: valid, or invalid with the reason shown to the user.
/// </summary>
public sealed class ValidationResult
{
    private ValidationResult(bool isValid, string? reason)
    {
        IsValid = isValid;
        Reason = reason;
    }

    public bool IsValid { get; }

    public string? Reason { get; }

    public static ValidationResult Success() => new(true, null);

    public static ValidationResult Fail(string reason) => new(false, reason);
}
