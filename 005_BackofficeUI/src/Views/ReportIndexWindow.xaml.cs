/*
 * Shows the report index screen over a ReportIndexVM from the service locator; the window closes
 * itself whenever the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ReportIndexWindow : BackofficeWindow
{
    private readonly ReportIndexVM _viewModel;

    public ReportIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<ReportIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
