/*
 * Window for editing a carrier, or a new one when no id is given; the view model's RequestClose
 * event is wired straight to Close.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CarrierDetailWindow : BackofficeWindow
{
    private readonly CarrierDetailVM _viewModel;

    public CarrierDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new CarrierDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
