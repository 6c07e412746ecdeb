/*
 * Modal product picker. It builds a ProductSearchVM from the optional filter, location and type
 * ids and binds it. When the view model raises RequestClose, the window stores the chosen product
 * in Result and sets DialogResult.
 */
using Backoffice.UI.ViewModels;
using Shared.Client.BackofficeWindows;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Shared.Client.Wpf.BackofficeWindows;

public partial class ProductSearchWindow : BackofficeWindow
{
    private readonly ProductSearchVM _viewModel;

    public Shared.Common.Entities.Product? Result { get; private set; }

    public ProductSearchWindow(Shared.Common.Filters.ProductFilter? filter = null, Shared.Common.Entities.Location? location = null, Guid? productType = null, Guid? productPackagingTypeId = null)
    {
        InitializeComponent();

        // productType wins when both ids are given; productPackagingTypeId is used only when
        // productType is null.
        _viewModel = new ProductSearchVM(filter, location, productType ?? productPackagingTypeId);
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
