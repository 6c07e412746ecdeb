/*
 * Binds the window to a DocumentCEIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentCEIndexWindow : BackofficeWindow
{
    private readonly DocumentCEIndexVM _viewModel;

    public DocumentCEIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentCEIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
