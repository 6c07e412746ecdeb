/*
 * Searches egg producer sites, optionally narrowed by a filter handed to EggProducerSiteSearchVM,
 * and returns the chosen site id in Result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggProducerSiteSearchWindow : BackofficeWindow
{
    private readonly EggProducerSiteSearchVM _viewModel;

    public Guid? Result { get; private set; }

    public EggProducerSiteSearchWindow(Shared.Common.Filters.EggProducerSiteFilter? filter = null)
    {
        InitializeComponent();

        _viewModel = new EggProducerSiteSearchVM(filter);
        _viewModel.Window = this;
        DataContext = _viewModel;
        // Result keeps the id only when the view model closes with ok. Setting DialogResult here
        // closes the dialog.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
