/*
 * Builds immutable display rows for balance reconciliation problems. Each difference is graded
 * against a tolerance, and the grade is paired with background and foreground colour codes; Ok
 * builds a neutral row for when nothing is wrong.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed record BalanceIssueReconciliationRow(
    string Scope,
    string Reference,
    string Message,
    decimal ExpectedQuantity,
    decimal ActualQuantity,
    decimal DifferenceQuantity,
    string SeverityName,
    string Background,
    string Foreground)
{
    public static BalanceIssueReconciliationRow Create(
        string scope,
        string reference,
        string message,
        decimal expectedQuantity,
        decimal actualQuantity,
        decimal differenceQuantity,
        decimal toleranceQuantity)
    {
        // A difference is critical only when it exceeds ten times the tolerance. With tolerance 6,
        // a difference of -61 is critical and 60 is a warning; with tolerance 0, any nonzero
        // difference is critical.
        var severity = Math.Abs(differenceQuantity) > toleranceQuantity * 10 ? "Crítico" : "Aviso";
        return new BalanceIssueReconciliationRow(
            scope,
            reference,
            message,
            expectedQuantity,
            actualQuantity,
            differenceQuantity,
            severity,
            severity == "Crítico" ? "#FFE6E6" : "#FFF8D2",
            severity == "Crítico" ? "#8B0000" : "#8A6D00");
    }

    public static BalanceIssueReconciliationRow Ok(string message)
        => new("OK", "-", message, 0, 0, 0, "OK", "#E6F5E6", "#006400");
}
