/*
 * Binds the window to a DocumentGTIndexVM resolved from the service locator, and hands the view
 * model this window through its Window property.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentGTIndexWindow : BackofficeWindow
{
    private readonly DocumentGTIndexVM _viewModel;

    public DocumentGTIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentGTIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
