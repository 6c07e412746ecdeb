/*
 * Binds the window to a DocumentDFIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentDFIndexWindow : BackofficeWindow
{
    private readonly DocumentDFIndexVM _viewModel;

    public DocumentDFIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentDFIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
