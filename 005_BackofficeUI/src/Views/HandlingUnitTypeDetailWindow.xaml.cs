/*
 * Builds a HandlingUnitTypeDetailVM for the given id, or with null when none is passed, and binds
 * it. No RequestClose handler is attached here.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class HandlingUnitTypeDetailWindow : BackofficeWindow
{
    private readonly HandlingUnitTypeDetailVM _viewModel;

    public HandlingUnitTypeDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new HandlingUnitTypeDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
