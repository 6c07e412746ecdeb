/*
 * Resolves the window's view model from the service locator and binds it before the XAML loads, so
 * bindings find it from the start.
 */
using System.Windows;
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class OrderFulfillmentInquiryWindow : BackofficeWindow
{
    public OrderFulfillmentInquiryWindow()
    {
        var vm = ServiceLocator.GetRequiredService<OrderFulfillmentInquiryViewModel>();
        DataContext = vm;

        InitializeComponent();
    }

    /// <summary>
    /// Assigning DialogResult closes a window opened with ShowDialog and hands hasResult back to
    /// the caller.
    /// </summary>
    private void ViewModel_RequestClose(bool hasResult)
    {
        DialogResult = hasResult;
    }
}
