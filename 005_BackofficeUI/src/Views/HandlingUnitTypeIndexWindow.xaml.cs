/*
 * Resolves HandlingUnitTypeIndexVM from the service locator, gives it this window through its
 * Window property and binds it as the data context of the list.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class HandlingUnitTypeIndexWindow : BackofficeWindow
{
    private readonly HandlingUnitTypeIndexVM _viewModel;

    public HandlingUnitTypeIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<HandlingUnitTypeIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
