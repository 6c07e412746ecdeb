/*
 * Edits one pack spec, its levels and each level's materials, then saves through IPackSpecService.
 * The constructor resolves services from ServiceLocator and starts InitializeAsync without
 * awaiting it. InitializeAsync loads the handling unit types first, then either a blank active
 * spec or the requested one with its Includes. Each new PackSpecModel selects its first level,
 * which refills PackSpecMaterials from that level's entity; the material commands edit the
 * entity's list and then refill the collection by hand. Save, Delete, Duplicate and the navigation
 * commands replace PackSpecModel when they change the record, so the selection and materials
 * follow.
 */
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// A pack spec's detail (PackSpecDetailWindow), following the other detail view models: code, handling unit
/// type and its levels, each level's materials (PackSpecMaterialDetailDialog); save, duplicate, delete and
/// navigate.
/// </summary>
public partial class PackSpecDetailVM : ObservableObject
{
    /// <summary>
    /// Eager-load paths for FindByIdAsync: the handling unit type, the levels and, through the
    /// dotted path, each level's materials, which RefreshMaterials reads.
    /// </summary>
    private static readonly string[] Includes =
    [
        nameof(PackSpec.HandlingUnitType),
        nameof(PackSpec.PackSpecLevels),
        $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}"
    ];

    private readonly IPackSpecService _packSpecService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILogger<PackSpecDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;

    public Window? Window { get; set; }

    public event Action? RequestClose;

    /// <summary>
    /// A new model re-evaluates Duplicate and Delete, which both need a saved Id.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private PackSpecModel packSpecModel = new();

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLevelCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddMaterialCommand))]
    private PackSpecLevelModel? selectedPackSpecLevel;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditMaterialCommand))]
    [NotifyCanExecuteChangedFor(nameof(RemoveMaterialCommand))]
    private PackSpecMaterial? selectedPackSpecMaterial;

    public ObservableCollection<HandlingUnitType> HandlingUnitTypes { get; } = new();

    /// <summary>The selected level's materials.</summary>
    public ObservableCollection<PackSpecMaterial> PackSpecMaterials { get; } = new();

    public PackSpecDetailVM(Guid? packSpecId = null)
    {
        _packSpecService = ServiceLocator.GetRequiredService<IPackSpecService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<PackSpecDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Not awaited; InitializeAsync catches its own errors and raises RequestClose on failure.
        _ = InitializeAsync(packSpecId);
    }

    private async Task InitializeAsync(Guid? packSpecId)
    {
        try
        {
            var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
            // HandlingUnitTypes is bound to the view, so it is refilled on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                HandlingUnitTypes.Clear();
                foreach (var handlingUnitType in handlingUnitTypes)
                    HandlingUnitTypes.Add(handlingUnitType);
            });

            if (!packSpecId.HasValue)
            {
                PrepareNewPackSpec();
                return;
            }

            await LoadPackSpecAsync(packSpecId.Value);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao carregar especificação de embalagem");
            _messageDialogService.Show($"Erro ao carregar especificação de embalagem: {ex.Message}",
                "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            // A spec that fails to load leaves nothing to edit, so the owner is asked to close.
            RequestClose?.Invoke();
        }
    }

    private void PrepareNewPackSpec()
    {
        PackSpecModel = new PackSpecModel(new PackSpec { IsActive = true });
    }

    private async Task LoadPackSpecAsync(Guid packSpecId)
    {
        // An unknown id throws instead of keeping the previous model.
        var entity = await _packSpecService.FindByIdAsync(packSpecId, Includes)
                     ?? throw new Exception("Especificação de embalagem não encontrada");

        PackSpecModel = new PackSpecModel(entity);
    }

    /// <summary>
    /// Each replacement selects the first level, or null when there is none. Through
    /// OnSelectedPackSpecLevelChanged, this also refreshes the materials.
    /// </summary>
    partial void OnPackSpecModelChanged(PackSpecModel value)
    {
        SelectedPackSpecLevel = value.PackSpecLevels.FirstOrDefault();
    }

    partial void OnSelectedPackSpecLevelChanged(PackSpecLevelModel? value)
    {
        RefreshMaterials();
    }

    /// <summary>
    /// PackSpecMaterials is a separate collection filled from the selected level entity's list.
    /// Changes to that list show only after this runs again.
    /// </summary>
    private void RefreshMaterials()
    {
        PackSpecMaterials.Clear();
        if (SelectedPackSpecLevel is null)
            return;

        foreach (var material in SelectedPackSpecLevel.GetEntity().PackSpecMaterials)
            PackSpecMaterials.Add(material);
    }

    [RelayCommand]
    private void AddLevel()
    {
        // Numbered after the current count: with two levels, the new one gets LevelNumber 3.
        // Selecting it empties the material list.
        var level = new PackSpecLevelModel(new PackSpecLevel { LevelNumber = PackSpecModel.PackSpecLevels.Count + 1 });
        PackSpecModel.PackSpecLevels.Add(level);
        SelectedPackSpecLevel = level;
    }

    private bool HasSelectedLevel() => SelectedPackSpecLevel is not null;

    [RelayCommand(CanExecute = nameof(HasSelectedLevel))]
    private void RemoveLevel()
    {
        if (SelectedPackSpecLevel is null)
            return;

        PackSpecModel.PackSpecLevels.Remove(SelectedPackSpecLevel);
        // Selects the last remaining level, or null when none is left, which also clears the
        // materials.
        SelectedPackSpecLevel = PackSpecModel.PackSpecLevels.LastOrDefault();
    }

    private PackSpecMaterial? ShowPackSpecMaterialDetailDialog(PackSpecMaterial? packSpecMaterial)
    {
        // Callers ensure a level is selected through their CanExecute. The dialog gets the level
        // entity and the material to edit (null for a new one), and its Result is used only when
        // it returns true.
        var dialog = new PackSpecMaterialDetailDialog(SelectedPackSpecLevel!.GetEntity(), packSpecMaterial) { Owner = Window };
        return dialog.ShowDialog() == true ? dialog.Result : null;
    }

    [RelayCommand(CanExecute = nameof(HasSelectedLevel))]
    private void AddMaterial()
    {
        var material = ShowPackSpecMaterialDetailDialog(null);
        if (material is null)
            return;

        SelectedPackSpecLevel!.GetEntity().PackSpecMaterials.Add(material);
        // The selected level is unchanged, so the change hook does not fire; the list is refilled
        // here.
        RefreshMaterials();
    }

    private bool HasSelectedMaterial() => SelectedPackSpecLevel is not null && SelectedPackSpecMaterial is not null;

    [RelayCommand(CanExecute = nameof(HasSelectedMaterial))]
    private void EditMaterial()
    {
        var materials = SelectedPackSpecLevel!.GetEntity().PackSpecMaterials;
        // The position is taken before the dialog and the result is written back at it, so the
        // dialog may return a different instance. An index of -1 means the material is not in the
        // level's list, and nothing is replaced.
        var index = materials.IndexOf(SelectedPackSpecMaterial!);
        var edited = ShowPackSpecMaterialDetailDialog(SelectedPackSpecMaterial);
        if (edited is null || index < 0)
            return;

        materials[index] = edited;
        RefreshMaterials();
    }

    [RelayCommand(CanExecute = nameof(HasSelectedMaterial))]
    private void RemoveMaterial()
    {
        SelectedPackSpecLevel!.GetEntity().PackSpecMaterials.Remove(SelectedPackSpecMaterial!);
        RefreshMaterials();
    }

    [RelayCommand]
    public async Task Save()
    {
        var packSpec = PackSpecModel.GetEntity();

        if (string.IsNullOrWhiteSpace(packSpec.Code))
        {
            _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
            return;
        }

        // Codes must be unique: a record found with this code clashes unless it is this spec. For
        // a new spec (Id null), any match clashes.
        var byCode = await _packSpecService.FindByCodeAsync(packSpec.Code);
        if (byCode != null && byCode.Id != packSpec.Id)
        {
            _messageDialogService.ShowError("Código já existe", "Erro Validação");
            return;
        }

        // Chosen before saving, while the Id still tells a new record from an existing one.
        var message = packSpec.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            var id = await _packSpecService.SaveAsync(packSpec);
            // Reloads by the returned id, so the model holds the stored spec with its ids and
            // includes.
            await LoadPackSpecAsync(id);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            var sb = new StringBuilder();
            // Collects the messages of the exception and of each inner exception, one per line.
            while (ex != null!)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewPackSpec();
    }

    private bool CanDuplicate() => PackSpecModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        // Clearing the ids of the spec, its levels and its materials makes the next Save create
        // new records. The suffix turns PS01 into "PS01 (copia)", so the code no longer matches
        // the source in Save's uniqueness check.
        var entity = PackSpecModel.GetEntity();
        entity.Id = null;
        entity.Code += " (copia)";
        foreach (var level in entity.PackSpecLevels)
        {
            level.Id = null;
            level.PackSpecId = null;
            foreach (var material in level.PackSpecMaterials)
                material.Id = null;
        }

        // Wrapping the entity in a new model selects its first level again.
        PackSpecModel = new PackSpecModel(entity);
    }

    private bool CanDelete() => PackSpecModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Only Yes deletes; afterwards a blank new spec is shown.
        var res = _messageDialogService.Show("Tem a certeza que quer apagar esta especificação?", "Confirmação",
            MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (res != MessageDialogResult.Yes)
            return;

        try
        {
            await _packSpecService.DeleteAsync(PackSpecModel.GetEntity());
            PrepareNewPackSpec();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao apagar especificação: {ex.Message}", "Apagar Especificação",
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    [RelayCommand]
    private async Task First()
    {
        var first = await _packSpecService.GetFirstAsync();
        // Loads only when a record exists and differs from the one shown, so unsaved edits stay
        // when it is already the first.
        if (first?.Id != null && first.Id != PackSpecModel.Id)
            await LoadPackSpecAsync(first.Id.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // An unsaved spec has no position to move from.
        if (PackSpecModel.Id == null) return;
        var next = await _packSpecService.GetNextAsync(PackSpecModel.Id.Value);
        if (next?.Id != null && next.Id != PackSpecModel.Id)
            await LoadPackSpecAsync(next.Id.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (PackSpecModel.Id == null) return;
        var prev = await _packSpecService.GetPreviousAsync(PackSpecModel.Id.Value);
        if (prev?.Id != null && prev.Id != PackSpecModel.Id)
            await LoadPackSpecAsync(prev.Id.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        var last = await _packSpecService.GetLastAsync();
        if (last?.Id != null && last.Id != PackSpecModel.Id)
            await LoadPackSpecAsync(last.Id.Value);
    }
}
