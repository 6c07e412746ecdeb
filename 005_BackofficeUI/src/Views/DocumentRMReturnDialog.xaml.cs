using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// The return of a closed document (shipment or customer receipt): shows the document and its lines.
/// No view model or service in the code describes the return itself.
/// </summary>
public partial class DocumentRMReturnDialog : BackofficeWindow
{
    public DocumentRMReturnDialog(Document document)
    {
        InitializeComponent();

        DocumentText.Text = $"{document.DocumentTypeCode} {document.SeriesCode}/{document.Number}";
        LinesGrid.ItemsSource = document.DocumentLines;
    }
}
