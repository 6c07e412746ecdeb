/*
 * Opens a role detail window from an optional role id. It builds its own view model, links that
 * view model back to the window, binds it and closes the window when the view model raises
 * RequestClose.
 */
using System;
using System.Windows;
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views
{
    public partial class RoleDetailWindow : BackofficeWindow
    {
        private readonly RoleDetailVM _viewModel;
        public RoleDetailWindow(Guid? roleId = null)
        {
            InitializeComponent();

            _viewModel = new RoleDetailVM(roleId)
            {
                Window = this
            };


            DataContext = _viewModel;
            _viewModel.RequestClose += Close;
        }
    }
}
