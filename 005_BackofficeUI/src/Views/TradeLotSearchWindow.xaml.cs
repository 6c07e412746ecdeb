using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class TradeLotSearchWindow : BackofficeWindow
{
    private readonly TradeLotSearchVM _viewModel;

    public Shared.Common.Entities.TradeLot? Result { get; private set; }

    public TradeLotSearchWindow()
    {
        InitializeComponent();

        _viewModel = new TradeLotSearchVM();
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
