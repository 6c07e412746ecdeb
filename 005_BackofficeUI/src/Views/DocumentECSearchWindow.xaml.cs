/*
 * Builds DocumentECSearchVM through ActivatorUtilities, which fills its services from the provider
 * and takes the series id, customer id and pre-selected ids as the remaining constructor
 * arguments. The picked document comes back in Result when the view model closes with ok.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentECSearchWindow : BackofficeWindow
{
    private readonly DocumentECSearchVM _viewModel;

    public Shared.Common.Entities.Document? Result { get; private set; }

    public DocumentECSearchWindow(Guid seriesId, Guid customerId, Dictionary<Guid, List<Guid>> preSelectedIds)
    {
        InitializeComponent();

        _viewModel = Microsoft.Extensions.DependencyInjection.ActivatorUtilities.CreateInstance<DocumentECSearchVM>(ServiceLocator.ServiceProvider, seriesId, customerId, preSelectedIds);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            // On cancel, Result stays default whatever the view model passes.
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
