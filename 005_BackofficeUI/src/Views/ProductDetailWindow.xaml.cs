/*
 * Edits a product through ProductDetailVM and keeps the multi-select EggSizesList in step with the
 * view model's SelectedEggSizes in both directions. Collection changes rewrite the list's
 * selection, and the user's selection changes are copied back into the collection.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Views;

public partial class ProductDetailWindow : BackofficeWindow
{
    private readonly ProductDetailVM _viewModel;
    /// <summary>
    /// Set while either direction is copying. Without it, clearing SelectedItems would raise
    /// SelectionChanged and strip every egg size from the collection, which would in turn run the
    /// copy again.
    /// </summary>
    private bool _syncingEggSizes;

    public ProductDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new ProductDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
        // The list shows the product's egg sizes (SelectedEggSizes, which Save maps) as its selection.
        _viewModel.SelectedEggSizes.CollectionChanged += (_, _) => ShowSelectedEggSizes();
    }

    private void ShowSelectedEggSizes()
    {
        if (_syncingEggSizes) return;

        _syncingEggSizes = true;
        EggSizesList.SelectedItems.Clear();
        foreach (var eggSize in _viewModel.SelectedEggSizes)
        {
            EggSizesList.SelectedItems.Add(eggSize);
        }
        _syncingEggSizes = false;
    }

    private void EggSizesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_syncingEggSizes) return;

        _syncingEggSizes = true;
        foreach (EggSize eggSize in e.RemovedItems)
        {
            _viewModel.SelectedEggSizes.Remove(eggSize);
        }
        foreach (EggSize eggSize in e.AddedItems)
        {
            _viewModel.SelectedEggSizes.Add(eggSize);
        }
        // A selection change counts as an edit, so the product model is marked changed.
        _viewModel.ProductModel.IsChanged = true;
        _syncingEggSizes = false;
    }
}
