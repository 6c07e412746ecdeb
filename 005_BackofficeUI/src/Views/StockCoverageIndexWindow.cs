using Backoffice.UI.ViewModels;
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

            DataContext = viewModel;

        }
    }
}
