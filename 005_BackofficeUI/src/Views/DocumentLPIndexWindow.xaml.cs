/*
 * Binds the window to a DocumentLPIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentLPIndexWindow : BackofficeWindow
{
    private readonly DocumentLPIndexVM _viewModel;

    public DocumentLPIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentLPIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
