/*
 * Binds the window to a DocumentRFIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentRFIndexWindow : BackofficeWindow
{
    private readonly DocumentRFIndexVM _viewModel;

    public DocumentRFIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentRFIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
