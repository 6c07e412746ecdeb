/*
 * Edits a material of a pack spec level, or adds one when no material is passed, through
 * PackSpecMaterialDetailVM, and hands the edited material back as Result.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class PackSpecMaterialDetailDialog : BackofficeWindow
{
    private readonly PackSpecMaterialDetailVM _viewModel;

    public Shared.Common.Entities.PackSpecMaterial? Result { get; private set; }

    public PackSpecMaterialDetailDialog(Shared.Common.Entities.PackSpecLevel packSpecLevel, Shared.Common.Entities.PackSpecMaterial? packSpecMaterial = null)
    {
        InitializeComponent();

        _viewModel = new PackSpecMaterialDetailVM(packSpecLevel, packSpecMaterial);
        _viewModel.Window = this;
        DataContext = _viewModel;
        // Result is set only when the view model closes with ok. DialogResult then closes the
        // dialog, so it must have been opened with ShowDialog.
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
