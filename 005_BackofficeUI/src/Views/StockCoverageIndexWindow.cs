/*
 * Shows the stock coverage list and turns the view model's three row events into windows. Opening
 * a product or editing its policy both show a modal product detail dialog for the row's product
 * id. Viewing stock first looks up the product asynchronously, then shows a non-modal stock level
 * window with that product preselected.
 */
using Backoffice.UI.ViewModels;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views
{
    public partial class StockCoverageIndexWindow : BackofficeWindow
    {
        public StockCoverageIndexWindow()
        {
            InitializeComponent();
            // This window is backed by StockCoverageIndexVM, the coverage view model.
            var viewModel = ServiceLocator.GetRequiredService<StockCoverageIndexVM>();
            viewModel.Window = this;
            // ShowDialog blocks this handler until the product window closes.
            viewModel.OpenProductRequested += (_, row) => new ProductDetailWindow(row.ProductId) { Owner = this }.ShowDialog();
            // The product's minimum stock per warehouse is edited on the product's "Stock mínimo" tab.
            viewModel.EditPolicyRequested += (_, row) => new ProductDetailWindow(row.ProductId) { Owner = this }.ShowDialog();
            // The stock level window opens only once FindByIdAsync has completed.
            viewModel.ViewStockRequested += async (_, row) =>
            {
                var product = await ServiceLocator.GetRequiredService<IProductService>().FindByIdAsync(row.ProductId);
                var window = new StockLevelIndexWindow { Owner = this };
                ((StockLevelIndexVM)window.DataContext).SelectedProduct = product;
                window.Show();
            };

            DataContext = viewModel;

        }
    }
}
