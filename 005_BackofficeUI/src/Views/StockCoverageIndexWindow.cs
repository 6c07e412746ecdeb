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
            // This window is backed by StockLevelIndexVM, despite the coverage name.
            var viewModel = ServiceLocator.GetRequiredService<StockLevelIndexVM>();
            viewModel.Window = this;

            DataContext = viewModel;

        }
    }
}
