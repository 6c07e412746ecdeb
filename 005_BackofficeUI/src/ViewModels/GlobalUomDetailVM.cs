/*
 * Backs a WPF window for editing global units of measure. It loads the category list, then either
 * starts a blank global unit or loads one by id, and every command reads and replaces the shared
 * UomModel. Save checks the inputs locally first, then against all stored units, writes the unit
 * and reloads it. Delete, duplicate and first/next/previous/last navigation work within global
 * units. Category change events reload the list and re-bind the model's category by id, and
 * failures are shown as dialogs.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class GlobalUomDetailVM : ObservableObject
{
    public Window? Window { get; set; }

    [ObservableProperty] private ObservableCollection<UOMCategory> uomCategories = new();
    /// <summary>
    /// The generated setter raises CanExecuteChanged for Duplicate and Delete only when the whole
    /// model is assigned, so load, new and duplicate each assign a fresh UOMModel.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(DuplicateCommand)), NotifyCanExecuteChangedFor(nameof(DeleteCommand))]  private UOMModel uomModel = new();

    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly IUOMService _uomService;
    private readonly IUOMCategoryService _uomCategoryService;

    public GlobalUomDetailVM(UOM? uom = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        // The category service is resolved by its concrete type ApiUOMCategoryService, not by the
        // interface.
        _uomCategoryService = ServiceLocator.GetRequiredService<ApiUOMCategoryService>();

        // Any category change event triggers a full reload of the category list.
        _entityEventStore.RegisterHandler<Shared.Events.Events.EntitiesChangedEvent<UOMCategory, Guid>>(_ => RefreshUomCategories());
        
        // Initialization is started but not awaited, so the constructor returns before data is
        // loaded. Its exceptions are caught inside InitializeAsync and shown as an error dialog.
        _ = InitializeAsync(uom?.Id);
    }

    private async Task InitializeAsync(Nullable<Guid> uomId)
    {
        try
        {
            // Categories load first so that LoadUomAsync can match the unit's category against
            // UomCategories.
            await RefreshUomCategories();

            if (uomId == null)
            {
                PrepareNewUom();
            }
            else
            {
                await LoadUomAsync(uomId.Value);
            }
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
        }
    }

    protected async Task RefreshData()
    {
        await Task.WhenAll(RefreshUomCategories());
    }

    protected async Task RefreshUomCategories() =>
       await _uiThreadHelper.RunOnUIThreadAsync(async () =>
       {
           // The selected category id is remembered and the model's category is cleared before the
           // list is refilled. Afterwards the model points at the matching instance from the new
           // list, or stays null if that id is gone, for example when the selected category was
           // deleted elsewhere.
           UomCategories.Clear();

           List<UOMCategory> uomCategories = await _uomCategoryService.GetAllAsync();
           Guid? selectedUomCategoryId = UomModel.Category?.Id;
           UomModel.Category = null;

           foreach (UOMCategory uomCategory in uomCategories)
           {
               UomCategories.Add(uomCategory);
           }

           if (selectedUomCategoryId != null)
           {
               UomModel.Category = UomCategories.FirstOrDefault(u => u.Id == selectedUomCategoryId);
           }
       });

    protected void PrepareNewUom() =>
        UomModel = new UOMModel
        {
            UomType = UomType.Global,
            IsActive = true
        };

    protected void DuplicateUom()
    {
        // The Id is cleared so Save treats the copy as new and reports "Registo Criado!". For
        // example, "Metro" becomes "Metro (copia)". The abbreviation is kept, so ValidateDatabase
        // rejects the copy until it is changed.
        UOM uom = UomModel.GetEntity();

        uom.Id = null;
        uom.Name += " (copia)";

        UomModel = new UOMModel(uom);
    }

    private async Task LoadUomAsync(Guid uomId)
    {
        // Throws when the unit is missing or not global. InitializeAsync and Save catch this, but
        // the navigation commands do not wrap the call.
        UOM uom = await _uomService.FindByIdAsync(uomId)
            ?? throw new Exception("Unidade não encontrada");

        if (uom.UomType != UomType.Global)
        {
            throw new Exception("Unidade não é do tipo Global");
        }

        // Uses the instance from UomCategories so the model's category is the same object as the
        // list item, or null if the id is not in the list.
        if (uom.CategoryId != null)
            uom.Category = UomCategories.FirstOrDefault(u => u.Id == uom.CategoryId);

        UomModel = new UOMModel(uom);
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so only one dialog is shown. A Factor of
    /// 0 or below is rejected.
    /// </summary>
    protected bool ValidateInputs()
    {
        if (UomModel.Category == null)
        {
            _messageDialogService.Show(
                "Categoria inválida ou vazia",
                "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );

            return false;
        }

        if (string.IsNullOrWhiteSpace(UomModel.Abbreviation))
        {
            _messageDialogService.Show(
                "Abreviatura inválida ou vazia",
                "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );

            return false;
        }

        if (UomModel.Factor <= 0)
        {
            _messageDialogService.Show(
                "Fator de Conversão inválido ou vazio",
                "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );

            return false;
        }

        return true;
    }

    protected async Task<bool> ValidateDatabase()
    {
        List<UOM> uoms = await _uomService.GetAllAsync();
        // Abbreviations match only on exact, case-sensitive string equality. A match with the same
        // Id is the unit being edited and is allowed.
        UOM? exists = uoms.FirstOrDefault(u => u.Abbreviation == UomModel.Abbreviation);

        if (exists != null && exists.Id != UomModel.Id)
        {
            _messageDialogService.Show(
                "Abreviatura já existe",
                "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );

            return false;
        }

        // Category is non-null here because Save runs ValidateInputs first. The unit being edited
        // is left out of its category peers.
        List<UOM> categoryUoms = uoms.Where(u => u.Id != UomModel.Id && u.CategoryId == UomModel.Category!.Id).ToList();

        // A non-reference unit needs a reference peer, and a reference unit must not have one. For
        // example, if "kg" is the only reference unit and is edited to be non-reference, no peer
        // has the flag and the save is rejected.
        if (!UomModel.IsReferenceUnit)
        {
            if (!categoryUoms.Any(u => u.IsReferenceUnit))
            {
                _messageDialogService.Show(
                    "Categoria não tem nenhuma unidade de referência",
                    "Erro Validação",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error
                );

                return false;
            }
        }
        else if (categoryUoms.Any(u => u.IsReferenceUnit && u.Id != UomModel.Id))
        {
            _messageDialogService.Show(
                "Categoria já tem uma unidade de referência",
                "Erro Validação",
                MessageDialogButton.OK,
                MessageDialogIcon.Error
            );

            return false;
        }

        return true;
    }

    [RelayCommand]
    public async Task Save()
    {
        if (!ValidateInputs())
            return;

        if (!await ValidateDatabase())
            return;

        UOM uom = UomModel.GetEntity();
        // The category object is removed before saving. The reload in LoadUomAsync then takes it
        // from UomCategories again.
        uom.Category = null;

        // The message is chosen before saving, because a null Id is what marks a new record.
        string message = uom.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            Guid id = await _uomService.SaveAsync(uom);

            // Reloading by the returned id gives the model its stored Id and a new UOMModel, which
            // enables Duplicate and Delete.
            await LoadUomAsync(id);
            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Success);
        }
        catch (Exception ex)
        {
            // Handle exception (e.g., show error message)
            StringBuilder errorMessage = new ();

            // Walks the inner-exception chain and adds one message per line.
            while (ex != null)
            {
                errorMessage.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + errorMessage, "Erro");
        }
    }

    [RelayCommand]
    void New()
    {
        PrepareNewUom();
    }

    private bool CanDuplicate() => UomModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    void Duplicate()
    {
        DuplicateUom();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    async Task Delete()
    {
        // The delete goes ahead only on an explicit Yes.
        if (_messageDialogService.Show("Tem a certeza que quer apagar esta unidade?",
                "Confirmação",
                MessageDialogButton.YesNo,
                MessageDialogIcon.Question) != MessageDialogResult.Yes)
            return;

        try
        {
            await _uomService.DeleteAsync(UomModel.GetEntity());
            // After a delete the form resets to a blank global unit.
            PrepareNewUom();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao apagar unidade: " + ex.Message,
                "Apagar Unidade",
                MessageDialogButton.OK,
                MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// New units and system base units cannot be deleted.
    /// </summary>
    protected bool CanDelete()
    {
        return UomModel.Id != null && !UomModel.IsSystemBaseUnit;
    }

    [RelayCommand]
    private async Task First()
    {
        // Navigation is always filtered to global units. Nothing is reloaded when the result is
        // the unit already shown, for example pressing First while on the first unit.
        UOM? uom = await _uomService.GetFirstAsync(new UomFilter { UomType = UomType.Global });
        if (uom == null || uom.Id == UomModel.Id )
            return;

        await LoadUomAsync(uom.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        // Next needs a saved current unit as its anchor, so it does nothing while a new unit is
        // being edited.
        if (UomModel.Id == null)
            return;

        UOM? uom = await _uomService.GetNextAsync(UomModel.Id.Value, new UomFilter { UomType = UomType.Global });
        if (uom == null || uom.Id == UomModel.Id )
            return;

        await LoadUomAsync(uom.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        // Previous has the same anchor rule as Next.
        if (UomModel.Id == null)
            return;

        UOM? uom = await _uomService.GetPreviousAsync(UomModel.Id.Value, new UomFilter { UomType = UomType.Global });
        if (uom == null || uom.Id == UomModel.Id )
            return;

        await LoadUomAsync(uom.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        // Last, like First, needs no anchor and works from a new unsaved unit too.
        UOM? uom = await _uomService.GetLastAsync(new UomFilter { UomType = UomType.Global });
        if (uom == null || uom.Id == UomModel.Id )
            return;

        await LoadUomAsync(uom.Id!.Value);
    }
}
