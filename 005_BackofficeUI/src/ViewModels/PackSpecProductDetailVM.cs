/*
 * Drives the dialog for one product's packaging-spec entry. The constructor copies the given units
 * into Uoms and wraps an existing entity, or keeps a blank model. It then loads all pack specs in
 * the background and resolves the selected pack spec and units against the loaded lists. Save
 * builds an entity, validates it against the unit list and hands it over through RequestClose;
 * Cancel raises RequestClose with false.
 */
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class PackSpecProductDetailVM : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    #region Services

    private readonly IPackSpecService _packSpecService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUOMService _uomService;
    #endregion

    #region Fields

    [ObservableProperty]
    private PackSpecProductModel _packSpecProductModel = new();

    #endregion

    #region Commands

    public event Action<bool, PackSpecProduct?>? RequestClose;

    public Window? Window { get; set; }

    #endregion

    #region Ctor

    public PackSpecProductDetailVM(List<UOM> productUoms, PackSpecProduct? packSpecProduct = null)
    {
        _packSpecService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IPackSpecService>();
        _messageDialogService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uomService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IUOMService>();

        // The units come from the caller rather than from the unit service, and they are added to
        // the list the field initializer created.
        foreach (var uom in productUoms)
        {
            Uoms.Add(uom);
        }

        if (packSpecProduct != null)
        {
            // Without an entity, the blank model from the field initializer stays in place with no
            // Id, and InitializeAsync then takes its default-unit branch.
            PackSpecProductModel = new PackSpecProductModel(packSpecProduct);
        }

        // Not awaited, so the pack specs and selections arrive after the constructor returns.
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            // The error is shown, but the selection step below still runs. With PackSpecs still
            // empty, an existing entry's PackSpec becomes null.
            _messageDialogService.ShowError(ex.Message, "Erro");
        }

        // An entry with an Id gets its saved pack spec and units matched by id to instances from
        // the loaded lists. A new entry gets the first listed unit for both quantities, or null if
        // the list is empty.
        if (PackSpecProductModel.Id.HasValue)
        {
            PackSpecProductModel.PackSpec = PackSpecs.FirstOrDefault(hut => hut.Id == PackSpecProductModel.PackSpecId);

            PackSpecProductModel.QuantityUOM = Uoms.FirstOrDefault(uom => uom.Id == PackSpecProductModel.QuantityUOMId);
            PackSpecProductModel.TotalQuantityUOM = Uoms.FirstOrDefault(uom => uom.Id == PackSpecProductModel.TotalQuantityUOMId);
        }
        else
        {
            PackSpecProductModel.QuantityUOM = Uoms.FirstOrDefault();
            PackSpecProductModel.TotalQuantityUOM = Uoms.FirstOrDefault();
        }

        await Task.CompletedTask;
    }
    #endregion
         
    [ObservableProperty]
    private List<PackSpec> _packSpecs = [];

    [ObservableProperty]
    private List<UOM> _uoms = [];

    protected async Task RefreshDataAsync()
    {
        PackSpecs = await _packSpecService.GetAllAsync();
    }

    protected bool Validate(PackSpecProduct packSpec)
    {
        // The validator receives a copy of the current unit list. On failure its Reason is shown,
        // and Save stops before RequestClose is raised.
        var validationResult = PackSpecProductValidator.Validate([.. Uoms], packSpec);

        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    [RelayCommand]
    private void Save()
    {
        // The entity is built once, so the instance that passed validation is the one passed to
        // the listener.
        var holder = PackSpecProductModel.GetEntity();

        if (!Validate(holder))
        {
            return;
        }

        RequestClose?.Invoke(true, holder);
    }

    private readonly PackSpecProductValidator _packSpecProductValidator = new PackSpecProductValidator();

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }
}
