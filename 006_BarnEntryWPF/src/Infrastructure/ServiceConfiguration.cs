/*
 * Registers the WPF client's services on top of the shared BarnEntry.Infrastructure registrations,
 * which are added first.
 */
using BarnEntry.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Reporting.Wpf.Managers;
using Reporting.Wpf.Services;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.Dialogs;
using Shared.Client.Wpf.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Windows;
using Shared.Ui.Interfaces;
using Shared.Wpf.Helper;

namespace BarnEntry.WPF.Infrastructure;

public static class ServiceConfiguration
{
    public static void ConfigureServices(IServiceCollection collection)
    {
        BarnEntry.Infrastructure.ServiceConfiguration.ConfigureServices(collection);

        // View models are transient, so each resolution gets a new instance.
        collection.AddTransient<ProductionRunViewModel>();
        collection.AddTransient<QuickMovementViewModel>();

        // Each of these singletons resolves to one instance for the whole app lifetime, shared by
        // every consumer.
        collection.AddSingleton<TerminalInterfaceManager>();
        collection.AddSingleton<IMessageDialogService, TerminalMessageDialogService>();
        collection.AddSingleton<IUIThreadHelper, WpfUIThreadHelper>();
        collection.AddSingleton<IToastManager, WpfToastManager>();

        collection.AddSingleton<IReportManager, ReportManager>();
        collection.AddSingleton<IReportService, ReportService>();
        collection.AddSingleton<IPrintingService, PrintingService>();

        // Windows and dialogs are transient, so each TerminalWindow opened after a login is a new
        // instance.
        collection.AddTransient<LoginWindowViewModel>();
        collection.AddTransient<LoginWindow>();

        collection.AddTransient<ConfigurationViewModel>();
        collection.AddTransient<ConfigurationDialog>();

        collection.AddTransient<TerminalWindow>();

        // Make sure implementations support all environments (console, server, blazor, etc.)
        // Otherwise, if the project doesn't support them use special scaffolding like this:
        collection.AddTransient<DocumentPrintingService, DocumentPrintingService>();
        // Registers factories that build a reprint dialog from a view model, so consumers depend
        // only on the dialog interfaces. Each call of a factory creates a new dialog.
        collection.AddTransient<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>(provider => (reprintDocumentViewModel) => new ReprintDocumentDialog(reprintDocumentViewModel));
        collection.AddTransient<Func<ReprintLabelsViewModel, IReprintLabelsDialog>>(provider => (reprintLabelsViewModel) => new ReprintLabelsDialog(reprintLabelsViewModel));
    }
}
