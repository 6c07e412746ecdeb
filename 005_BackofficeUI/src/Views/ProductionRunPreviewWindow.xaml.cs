/*
 * Shows a production-run preview for a view model that the caller builds and passes in. This
 * window is handed to it and becomes its data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductionRunPreviewWindow : BackofficeWindow
{
    private readonly ProductionRunPreviewVM _viewModel;

    public ProductionRunPreviewWindow(ProductionRunPreviewVM viewModel)
    {
        InitializeComponent();

        _viewModel = viewModel;
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
