/*
 * Immutable view model for one reconciliation issue. It holds a severity, a code, a message, and
 * optional batch and output codes, storing a missing code as an empty string.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// Reconciliation issue found in the allocation.
    /// </summary>
    public sealed class ReconciliationExceptionViewModel
        : ObservableObject
    {
        public ReconciliationExceptionViewModel(
            ReconciliationSeverity severity,
            string code,
            string message,
            string? sourceBatchCode = null,
            string? outputCode = null)
        {
            Severity = severity;
            Code = code;
            Message = message;
            SourceBatchCode = sourceBatchCode ?? string.Empty;
            OutputCode = outputCode ?? string.Empty;
        }

        public ReconciliationSeverity Severity { get; }

        public string Code { get; }

        public string Message { get; }

        public string SourceBatchCode { get; }

        public string OutputCode { get; }

        /// <summary>
        /// Gives the enum member name as text, computed again on each read.
        /// </summary>
        public string SeverityText => Severity.ToString();
    }
}
