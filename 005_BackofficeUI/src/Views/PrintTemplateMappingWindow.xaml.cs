using System.Windows;
using Reporting.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// Which print template stands for which report type: the report files the server holds, by type.
/// No view model describes more for this menu entry.
/// </summary>
public partial class PrintTemplateMappingWindow : BackofficeWindow
{
    private readonly IReportFileService _reportFileService;

    public PrintTemplateMappingWindow()
    {
        InitializeComponent();

        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        Loaded += async (_, _) => await RefreshAsync();
    }

    private async Task RefreshAsync()
    {
        var reports = await _reportFileService.GetAllAsync();
        ReportsGrid.ItemsSource = reports.OrderBy(r => r.ReportTypeId).ThenBy(r => r.Name).ToList();
    }

    private async void Refresh_Click(object sender, RoutedEventArgs e)
    {
        await RefreshAsync();
    }
}
