/*
 * Binds the window to a DocumentOPIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentOPIndexWindow : BackofficeWindow
{
    private readonly DocumentOPIndexVM _viewModel;

    public DocumentOPIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentOPIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
