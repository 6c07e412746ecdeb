/*
 * Edits or creates an egg producer site through EggProducerSiteDetailVM, passing the id, producer
 * type code and popup flag, and reports the outcome as a dialog result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggProducerSiteDetailWindow : BackofficeWindow
{
    private readonly EggProducerSiteDetailVM _viewModel;

    public Guid? Result { get; private set; }

    public EggProducerSiteDetailWindow(Guid? siteId = null, Shared.Common.Enums.EggProducerTypeCode? eggProducerTypeCode = null, bool isPopup = false)
    {
        InitializeComponent();

        _viewModel = new EggProducerSiteDetailVM(siteId, eggProducerTypeCode, isPopup);
        _viewModel.Window = this;
        DataContext = _viewModel;
        // On cancel Result goes back to null. Setting DialogResult closes the window, which WPF
        // allows only when it was opened with ShowDialog.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
