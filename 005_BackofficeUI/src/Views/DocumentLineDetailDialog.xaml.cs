/*
 * Edits or shows one document line through DocumentLineDetailVM, given the view-mode flag, the
 * document model, the line and the handling units. The edited line comes back in Result when the
 * view model closes with ok.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentLineDetailDialog : BackofficeWindow
{
    private readonly DocumentLineDetailVM _viewModel;

    public Shared.Common.Entities.DocumentLine? Result { get; private set; }

    public DocumentLineDetailDialog(bool isViewMode, Shared.Common.Models.DocumentModel documentModel, Shared.Common.Entities.DocumentLine documentLine, List<Shared.Common.Entities.HandlingUnit> handlingUnits)
    {
        InitializeComponent();

        _viewModel = new DocumentLineDetailVM(isViewMode, documentModel, documentLine, handlingUnits);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            // On cancel, Result is left at default, so the caller gets no line.
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }

    /// <summary>
    /// The view model's IsIncoming and IsProduction flags are read at each loss of focus rather
    /// than once at construction.
    /// </summary>
    private async void OriginCell_LostFocus(object sender, RoutedEventArgs e)
    {
        // Only documents that take stock out of a location pick the allocation's origin from its stock.
        if (_viewModel.IsIncoming || _viewModel.IsProduction)
            return;

        // Awaited inside async void, so the handler returns to the dispatcher while the origin
        // lookup runs.
        await _viewModel.OnOriginCellLostFocus();
    }
}
