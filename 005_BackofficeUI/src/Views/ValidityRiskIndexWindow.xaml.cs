using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ValidityRiskIndexWindow : BackofficeWindow
{
    private readonly ValidityRiskIndexVM _viewModel;

    public ValidityRiskIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<ValidityRiskIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
