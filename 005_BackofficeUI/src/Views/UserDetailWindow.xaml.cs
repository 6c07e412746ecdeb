using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class UserDetailWindow : BackofficeWindow
{
    private readonly UserDetailVM _viewModel;

    public UserDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new UserDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
