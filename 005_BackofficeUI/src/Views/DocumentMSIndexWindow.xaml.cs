/*
 * Binds the window to a DocumentMSIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentMSIndexWindow : BackofficeWindow
{
    private readonly DocumentMSIndexVM _viewModel;

    public DocumentMSIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentMSIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
