/*
 * Shows the DocumentRMIndexVM list in two ways. The parameterless constructor resolves the view
 * model from the service locator, while the status overload builds a new one for that document
 * status id. Both give the view model this window and bind it.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentRMIndexWindow : BackofficeWindow
{
    private readonly DocumentRMIndexVM _viewModel;

    public DocumentRMIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DocumentRMIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    public DocumentRMIndexWindow(Guid documentStatusId)
    {
        InitializeComponent();

        _viewModel = new DocumentRMIndexVM(documentStatusId);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
