using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class SupplierSearchWindow : BackofficeWindow
{
    private readonly SupplierSearchVM _viewModel;

    public Shared.Common.Entities.Supplier? Result { get; private set; }

    public SupplierSearchWindow(Shared.Common.Filters.SupplierFilter? filter = null, string[]? includes = null, bool singleActiveFilter = false, bool multiSelect = false)
    {
        InitializeComponent();

        _viewModel = new SupplierSearchVM(singleActiveFilter ? WithActiveOnly(filter) : filter, includes);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }

    /// <summary>
    /// The caller's filter narrowed to active suppliers (a new filter when there is none).
    /// </summary>
    private static Shared.Common.Filters.SupplierFilter WithActiveOnly(Shared.Common.Filters.SupplierFilter? filter)
    {
        filter ??= new Shared.Common.Filters.SupplierFilter();
        filter.IsActive = true;
        return filter;
    }
}
