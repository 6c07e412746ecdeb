using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class UserIndexWindow : BackofficeWindow
{
    private readonly UserIndexVM _viewModel;

    public UserIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<UserIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
