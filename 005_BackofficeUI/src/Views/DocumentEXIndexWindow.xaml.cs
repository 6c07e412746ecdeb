/*
 * Binds the window to a DocumentEXIndexVM and gives the view model this window; the parameterless
 * constructor resolves the view model from the service locator.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentEXIndexWindow : BackofficeWindow
{
    private readonly DocumentEXIndexVM _viewModel;

    public DocumentEXIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentEXIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    public DocumentEXIndexWindow(DateTime shipmentDate)
    {
        InitializeComponent();

        // This overload builds the view model directly from a shipment date instead of resolving
        // it.
        _viewModel = new DocumentEXIndexVM(shipmentDate);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
