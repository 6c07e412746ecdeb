/*
 * Binds the window to a DocumentGRIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentGRIndexWindow : BackofficeWindow
{
    private readonly DocumentGRIndexVM _viewModel;

    public DocumentGRIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentGRIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
