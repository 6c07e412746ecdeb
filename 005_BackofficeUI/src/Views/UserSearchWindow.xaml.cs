using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class UserSearchWindow : BackofficeWindow
{
    private readonly UserSearchVM _viewModel;

    public Shared.Common.Entities.User? Result { get; private set; }

    public UserSearchWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<UserSearchVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
