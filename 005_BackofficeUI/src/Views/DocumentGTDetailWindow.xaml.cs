using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentGTDetailWindow : BackofficeWindow
{
    private readonly DocumentGTDetailVM _viewModel;

    public DocumentGTDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentGTDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
