/*
 * Base view model for entity list screens that exports and imports Excel files. The constructor
 * resolves the export, import and message dialog services from the service locator and sets
 * IsExportable once. The export commands first get the file bytes from the export service, then
 * ask the user where to save them, write the file and confirm. Import reads one chosen .xlsx file,
 * passes it to the import service, and reports the number of created and updated records or the
 * error message.
 */
using System.IO;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using Shared.ImportExport.Services;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public abstract partial class BaseEntityIndexVM<TEntity> : ObservableObject where TEntity : BaseEntity, new()
{
    public Window Window;
    private readonly ExportService _exportService;
    private readonly ImportService _importService;
    private readonly IMessageDialogService _messageDialogService;
    [ObservableProperty]
    private bool isExportable;


    /// <summary>
    /// All three services must be registered with the service locator before any subclass is
    /// created, because each is fetched as a required service.
    /// </summary>
    public BaseEntityIndexVM()
    { 
        _exportService = ServiceLocator.GetRequiredService<ExportService>();
        _importService = ServiceLocator.GetRequiredService<ImportService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        // Evaluated only once here, so later changes in exportability are not picked up.
        IsExportable = _exportService.CanExport<TEntity>();
    }


    [RelayCommand]
    protected async Task ExportAll()
    {
        
        var xlsFile = await _exportService.ExportAllToXlsxAsync<TEntity>();
        // A null result ends the command without opening any dialog or message.
        if (xlsFile == null)
        {
            return;
        }
        
        var saveFileDialog = new SaveFileDialog
        {
            Filter = "Ficheiros Excel|*.xlsx",
            FileName = _exportService.GetDefaultExportFilename<TEntity>(),
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
        };


        // The bytes have already been produced at this point, so cancelling just discards them and
        // writes nothing.
        if (saveFileDialog.ShowDialog() == false)
        {
            return;
        }

        // Writes the whole byte array in one step, replacing any existing file at the chosen path.
        File.WriteAllBytes(saveFileDialog.FileName, xlsFile);
        _messageDialogService.Show("Ficheiro exportado!");
    }
    
    [RelayCommand]
    protected async Task ExportTemplate()
    {
        // Same flow as ExportAll, with template bytes and the template default filename.
        var xlsFile = await _exportService.ExportTemplateToXlsxAsync<TEntity>();
        if (xlsFile == null)
        {
            return;
        }
        
        var saveFileDialog = new SaveFileDialog
        {
            Filter = "Ficheiros Excel|*.xlsx",
            FileName = _exportService.GetDefaultTemplateFilename<TEntity>(),
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
        };


        if (saveFileDialog.ShowDialog() == false)
        {
            return;
        }

        File.WriteAllBytes(saveFileDialog.FileName, xlsFile);
        _messageDialogService.Show("Ficheiro exportado!");
    }
    
    [RelayCommand]
    protected async Task Import()
    {
        var openFileDialog = new OpenFileDialog
        {
            Multiselect = false,
            Filter = "Ficheiros Excel|*.xlsx",
            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
        };

        if (openFileDialog.ShowDialog() == false)
        {
            return;
        }

        var filePath = openFileDialog.FileName;
        // Guards against an empty path even after the dialog reports success.
        if (string.IsNullOrWhiteSpace(filePath))
        {
            return;
        }

        try
        {
            // The stream is opened read-only and stays open until the awaited import finishes,
            // then the using declaration disposes it.
            using var fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
            var importResult = await _importService.ImportFromXlsxAsync<TEntity>(fileStream);
            
            _messageDialogService.Show(
                $"Importação concluida, foram criados {importResult.CreatedIds.Count} registos e atualizados {importResult.UpdatedIds.Count} registos.",
                "Sucesso",
                icon: MessageDialogIcon.Success
            );
        }
        catch (Exception ex)
        {
            // Any failure from opening or importing the file ends up here, and only the exception
            // message is shown.
            _messageDialogService.ShowError("Ocorreu um erro: " + ex.Message, "Erro Interno");
        }
    }
}
