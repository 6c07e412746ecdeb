/*
 * View model for one series record in a back-office window. It resolves a series service and a
 * dialog service, then either loads an existing series or starts a blank active one. Relay
 * commands save, create, duplicate, delete and step through records. Every load or reset assigns a
 * new SeriesModel, which re-evaluates Duplicate and Delete, since both need a model with an Id.
 * Saving checks the fields first, then checks that the code is unique in the store, then saves and
 * reloads the record by the returned id.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class SeriesDetailVM : ObservableObject
{
    private readonly ISeriesService _seriesService;
    private readonly IMessageDialogService _messageDialogService;

    public System.Windows.Window? Window { get; set; }

    /// <summary>
    /// Only assigning a new SeriesModel re-checks CanDuplicate and CanDelete. Editing fields inside
    /// the current model does not, so each state change here replaces the whole model.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private SeriesModel _seriesModel = new SeriesModel();

    public SeriesDetailVM(Guid? seriesId = null)
    {
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        // The load is not awaited, so the constructor returns before the data arrives.
        // InitializeAsync catches its own exceptions, so none are lost through the discard.
        _ = this.InitializeAsync(seriesId);
    }

    private async Task InitializeAsync(Guid? seriesId)
    {
        try
        {
            if (seriesId is null)
            {
                this.PrepareNewSeries();
                return;
            }

            await this.LoadSeriesAsync(seriesId.Value);
        }
        catch (Exception ex)
        {
            // A missing id reaches this point as the "Serie não encontrada" exception thrown by
            // LoadSeriesAsync.
            _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
        }
    }

    protected void PrepareNewSeries()
    {
        SeriesModel = new SeriesModel { IsActive = true };
    }

    protected void DuplicateSeries()
    {
        var current = SeriesModel.GetSeries();
        // Clearing Id makes the next save create a new record. It also disables Duplicate and
        // Delete. Code is blanked, so Validate rejects the copy until a new code is typed.
        current.Id = null;
        current.Code = string.Empty;
        // For example, a series named "Norte" becomes "Norte (copia)".
        current.Name = $"{current.Name} (copia)";
        SeriesModel = new SeriesModel(current);
    }

    protected async Task LoadSeriesAsync(Guid seriesId)
    {
        var series = await _seriesService.FindByIdAsync(seriesId)
                     ?? throw new Exception("Serie não encontrada");

        SeriesModel = new SeriesModel(series);
    }

    protected bool Validate()
    {
        if (string.IsNullOrWhiteSpace(SeriesModel.Code))
        {
            _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
            return false;
        }

        // Whitespace-only codes were already rejected above. "A12" passes this check and "A123"
        // fails.
        if (SeriesModel.Code.Length > 3)
        {
            _messageDialogService.Show("Código inválido, max 3 dígitos", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (string.IsNullOrWhiteSpace(SeriesModel.Name))
        {
            _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase()
    {
        var existing = await _seriesService.FindByCodeAsync(SeriesModel.Code);
        // A match on the record's own Id is allowed, so an update that keeps its code passes. For
        // a new record the Id is null, so any existing match fails.
        if (existing is not null && existing.Id != SeriesModel.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    // --- Comandos ---
    [RelayCommand]
    public async Task Save()
    {
        if (!Validate()) return;
        if (!await ValidateDatabase()) return;

        var series = SeriesModel.GetSeries();
        // The message is chosen before saving, while a null Id still marks the save as a creation.
        var message = series.Id is null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            var id = await _seriesService.SaveAsync(series);
            // Reloading by the returned id puts the store-assigned Id into the model, which
            // enables Duplicate and Delete. If this reload throws, the catch below reports an
            // error even though the save already succeeded.
            await LoadSeriesAsync(id);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Info);
        }
        catch (Exception ex)
        {
            var errorMessage = new System.Text.StringBuilder();
            var currentEx = ex;
            // Walks the InnerException chain and writes each message on its own line, so nested
            // causes from the store are shown.
            while (currentEx != null)
            {
                errorMessage.AppendLine(currentEx.Message);
                currentEx = currentEx.InnerException;
            }

            _messageDialogService.ShowError("Erro: " + errorMessage, "Erro");
        }
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewSeries();
    }

    private bool CanDuplicate() => SeriesModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateSeries();
    }

    private bool CanDelete() => SeriesModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Only an explicit Yes continues. Any other result leaves the record untouched.
        if (_messageDialogService.Show("Tem a certeza que quer apagar esta série?", "Confirmação",
                MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _seriesService.DeleteAsync(SeriesModel.GetSeries());
            // Once deleted, the form resets to a blank active series.
            PrepareNewSeries();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao apagar série: {ex.Message}", "Apagar Série",
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var series = await _seriesService.GetFirstAsync();
        // Skips the reload when the store returns the record already shown.
        if (series is not null && series.Id != SeriesModel.Id)
        {
            await LoadSeriesAsync(series.Id.Value);
        }
    }

    [RelayCommand]
    private async Task Next()
    {
        // Moving relative to a record needs a saved Id. On an unsaved record this command does
        // nothing.
        if (SeriesModel.Id is null) return;
        var series = await _seriesService.GetNextAsync(SeriesModel.Id.Value);
        if (series is not null && series.Id != SeriesModel.Id)
        {
            await LoadSeriesAsync(series.Id.Value);
        }
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (SeriesModel.Id is null) return;
        var series = await _seriesService.GetPreviousAsync(SeriesModel.Id.Value);
        if (series is not null && series.Id != SeriesModel.Id)
        {
            await LoadSeriesAsync(series.Id.Value);
        }
    }

    [RelayCommand]
    private async Task Last()
    {
        var series = await _seriesService.GetLastAsync();
        if (series is not null && series.Id != SeriesModel.Id)
        {
            await LoadSeriesAsync(series.Id.Value);
        }
    }
}
