/*
 * Window for the company details, which takes no id to choose a record; the view model is its data
 * context and its RequestClose closes the window.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CompanyDetailWindow : BackofficeWindow
{
    private readonly CompanyDetailVM _viewModel;

    public CompanyDetailWindow()
    {
        InitializeComponent();

        _viewModel = new CompanyDetailVM();
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
