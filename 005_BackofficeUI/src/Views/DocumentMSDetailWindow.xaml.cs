using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentMSDetailWindow : BackofficeWindow
{
    private readonly DocumentMSDetailVM _viewModel;

    public DocumentMSDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentMSDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
