/*
 * Binds the window to a DocumentECIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentECIndexWindow : BackofficeWindow
{
    private readonly DocumentECIndexVM _viewModel;

    public DocumentECIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentECIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
