/*
 * Shows the plan map detail for its view model, closes with true when the view model asks, and
 * starts the view model's one-time initialization once the window has loaded.
 */
using System.Windows;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

public partial class ProductionPlanMapDetailDialog : TerminalDialog
{
    public ProductionPlanMapDetailDialog(ProductionPlanMapDetailViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += () => DialogResult = true;
        Loaded += async (_, _) => await viewModel.EnsureInitializedAsync();
    }
}
