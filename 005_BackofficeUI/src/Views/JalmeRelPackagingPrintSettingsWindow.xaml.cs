/*
 * Creates a new JalmeRelPackagingPrintSettingsVM without arguments, gives it this window, binds
 * it, and closes the window when the view model raises RequestClose.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class JalmeRelPackagingPrintSettingsWindow : BackofficeWindow
{
    private readonly JalmeRelPackagingPrintSettingsVM _viewModel;

    public JalmeRelPackagingPrintSettingsWindow()
    {
        InitializeComponent();

        _viewModel = new JalmeRelPackagingPrintSettingsVM();
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
