/*
 * Backs a WPF dialog for editing the allocations of one document line. The constructor checks that
 * the parent document has what its operation type needs, resolves services from the service
 * locator, then starts loading lookup data and wrapping the line in a model. Users add, remove,
 * pack and unpack allocations through commands whose enabled state follows the selected
 * allocation. Choosing an origin opens a stock search window that fills the allocation. Save
 * validates every allocation and raises RequestClose with true and a rebuilt entity; Cancel and
 * initialization errors raise it with false and null.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
  public partial class DocumentLineDetailVM : ObservableObject
  {
    /// <summary>
    /// Owner for the stock search window opened in OnOriginCellLostFocus, so the view must set it
    /// before that method runs.
    /// </summary>
    public Window Window { get; set; }

    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IInventoryService _inventoryService;
    private readonly ILogger<DocumentLineDetailVM> _logger;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    private List<LotType> _lotTypes = [];
    /// <summary>
    /// The constructor replaces this empty default with the caller's list, and InitializeAsync
    /// publishes the same reference through HandlingUnits, so units added by packing or origin
    /// selection end up in the caller's list too.
    /// </summary>
    private readonly List<HandlingUnit> _handlingUnits = [];
    /// <summary>
    /// Set by RefreshHandlingUnitTypesAsync; PackDocumentLineAllocation reads its Id, so it stays
    /// null until loading has finished.
    /// </summary>
    private HandlingUnitType _palletHandlingUnitType;

    [ObservableProperty]private DocumentLineModel _documentLine = new();
    [ObservableProperty]private ObservableCollection<EggProductionSystem> _eggProductionSystems = new();
    [ObservableProperty]private ObservableCollection<string> _eggProducerCodes = [];
    [ObservableProperty]private List<HandlingUnit> handlingUnits = [];
    /// <summary>
    /// A new selection re-evaluates whether the remove, pack and unpack commands are enabled.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveDocumentLineAllocationCommand)), NotifyCanExecuteChangedFor(nameof(PackDocumentLineAllocationCommand)), NotifyCanExecuteChangedFor(nameof(UnpackDocumentLineAllocationCommand))]private DocumentLineAllocationModel _selectedDocumentLineAllocation;
    [ObservableProperty]private bool _isViewMode;
    [ObservableProperty]private bool _isLayDateReadonly;
    [ObservableProperty]private bool _isIncoming;
    [ObservableProperty]private bool _isProduction;

    private readonly DateTime? _layDate;
    private readonly OperationType _operationType;
    private readonly Series _series;
    private readonly Location _originLocation;
    private readonly DocumentModel _documentModel;

    /// <summary>
    /// When at least one allocation has a lot, the column flags below come from the allocations'
    /// lots; otherwise they come from the line's product.
    /// </summary>
    private bool HasAnyAllocationLot => DocumentLine?.DocumentLineAllocations?.Any(a => a?.Lot != null) == true;
    /// <summary>
    /// For example, with two allocations where only one lot has a lay date, the column shows; with
    /// no lots at all, it follows Product.HasLayDate.
    /// </summary>
    public bool LayDateColumnVisible => HasAnyAllocationLot ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasLayDate == true) : DocumentLine?.Product?.HasLayDate == true;
    public bool EggProducerCodeColumnVisible => HasAnyAllocationLot ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasEggProducerCode == true) : DocumentLine?.Product?.HasEggProducerCode == true;
    public bool BestBeforeDateColumnVisible => HasAnyAllocationLot ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasBestBeforeDate == true) : DocumentLine?.Product?.HasBestBeforeDate == true;
    public bool EggProductionSystemColumnVisible => HasAnyAllocationLot ? DocumentLine.DocumentLineAllocations.Any(a => a?.Lot?.HasEggProductionSystem == true) : DocumentLine?.Product?.HasEggProductionSystem == true;

    public DocumentLineDetailVM(bool isViewMode, DocumentModel documentModel, DocumentLine documentLine, List<HandlingUnit> handlingUnits)
    {
      IsViewMode = isViewMode;
      _documentModel = documentModel;
      _handlingUnits = handlingUnits;
      _operationType = _documentModel.DocumentType.OperationType;
      _series = _documentModel.Series;
      _layDate = _documentModel.LayDate;
      _originLocation = _documentModel.OriginLocation;

      // The constructor throws if the document lacks an origin location for outgoing, internal or
      // hatchery operations, a lay date for hatchery, or a supplier for incoming.
      if ((_operationType == OperationType.Outgoing || _operationType == OperationType.Internal || _operationType == OperationType.Hatchery) && _originLocation == null)
        throw new ArgumentNullException("Erro Interno - Parametro em falta (_originLocation)");

      if (_operationType == OperationType.Hatchery && _layDate == null)
        throw new ArgumentNullException("Erro Interno - Parametro em falta (_layDate is null || _eggProducerCode)");

      if (_operationType == OperationType.Incoming && _documentModel.Supplier == null)
        throw new ArgumentNullException("Erro Interno - Parametro em falta (Fornecedor)");

      _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
      _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
      _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
      _logger = ServiceLocator.GetRequiredService<ILogger<DocumentLineDetailVM>>();
      _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
      _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
      _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

      // InitializeAsync is started without being awaited, so the constructor returns before the
      // lookups and DocumentLine are set; until then DocumentLine is the empty default model.
      InitializeAsync(documentLine);
    }

    /// <summary>
    /// Loads the lookups first. It then points each allocation's destination handling unit at the
    /// instance in _handlingUnits with the same identifier, so the allocations and the shown list
    /// share objects. First throws if no unit matches, and the catch turns that into an error
    /// dialog and a close request. The ?? new() fallback lets a line without allocations pass
    /// through.
    /// </summary>
    private async Task InitializeAsync(DocumentLine documentLine)
    {
      try
      {
        await RefreshDataAsync();

        IsIncoming = new[] { OperationType.Incoming, OperationType.Hatchery }.Contains(_operationType);
        IsProduction = _operationType == OperationType.ProductionIn;

        foreach (var documentLineAllocation in (documentLine.DocumentLineAllocations ?? new()))
        {
          if (documentLineAllocation.DestinationHandlingUnit != null)
            documentLineAllocation.DestinationHandlingUnit = _handlingUnits.First(hu => hu.HandlingUnitIdentifier == documentLineAllocation.DestinationHandlingUnit.HandlingUnitIdentifier);
        }

        // Builds the model from the entity and rebuilds each allocation's UOM options. Each
        // selected option is swapped for the entry in the new options with the same Uom Id, and
        // becomes null when none matches.
        DocumentLineModel documentLineModel1 = new(documentLine);
        foreach (DocumentLineAllocationModel documentLineAllocation in documentLineModel1.DocumentLineAllocations)
        {
          documentLineAllocation.RefreshUomOptions();
          if (documentLineAllocation.SelectedUomOption != null)
            documentLineAllocation.SelectedUomOption = documentLineAllocation.UomOptions.FirstOrDefault(x => x.Uom.Id == documentLineAllocation.SelectedUomOption.Uom.Id);
        }

        // Assigning DocumentLine runs OnDocumentLineChanged, which hooks the allocation collection
        // and refreshes the column flags.
        DocumentLine = documentLineModel1;
        HandlingUnits = _handlingUnits;
      }
      catch (Exception ex)
      {
        _logger.LogError(ex, "Erro ao inicializar DocumentLineDetailVM");
        _messageDialogService.Show(ex.Message, "Erro interno");
        RequestClose?.Invoke(false, null);
      }
    }

    public event Action<bool, DocumentLine> RequestClose;

    private void DocumentLineAllocations_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      => RefreshLotColumnVisibilities();

    /// <summary>
    /// The four column flags are computed properties, so they have to be re-announced whenever
    /// allocations change or the line is replaced.
    /// </summary>
    private void RefreshLotColumnVisibilities()
    {
      OnPropertyChanged(nameof(LayDateColumnVisible));
      OnPropertyChanged(nameof(EggProducerCodeColumnVisible));
      OnPropertyChanged(nameof(BestBeforeDateColumnVisible));
      OnPropertyChanged(nameof(EggProductionSystemColumnVisible));
    }

    /// <summary>
    /// Runs the four loads concurrently; a failure in any of them propagates out of WhenAll into
    /// the catch in InitializeAsync.
    /// </summary>
    private async Task RefreshDataAsync()
    {
      await Task.WhenAll(
        RefreshEggProducerCodesAsync(),
        RefreshEggProductionSystemsAsync(),
        RefreshHandlingUnitTypesAsync(),
        RefreshLotTypesAsync());
    }

    private async Task RefreshEggProducerCodesAsync()
    {
      await _uiThreadHelper.RunOnUIThreadAsync(() =>
      {
        EggProducerCodes.Clear();
        // With no supplier, the list stays empty.
        foreach (EggProducerSite eggProdSite in (_documentModel.Supplier?.EggProducerSites ?? new()))
          EggProducerCodes.Add(eggProdSite.Code);
      });
    }

    private async Task RefreshEggProductionSystemsAsync()
    {
      List<EggProductionSystem> eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

      _uiThreadHelper.RunOnUIThread(() =>
      {
        EggProductionSystems.Clear();
        foreach (EggProductionSystem i in eggProductionSystems)
          EggProductionSystems.Add(i);
      });
    }

    private async Task RefreshHandlingUnitTypesAsync()
    {
      List<HandlingUnitType> handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();

      // First throws InvalidOperationException when no type has the pallet code, which fails
      // initialization.
      _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);
    }

    private async Task RefreshLotTypesAsync()
    {
      _lotTypes = await _lotTypeService.GetAllAsync();
    }

    /// <summary>
    /// Returns false when nothing is selected or the search is cancelled, and true when the origin
    /// is already set or gets filled. On male-pullet lines the search covers the raw and graded egg
    /// product types at the document origin; other lines search only the line's product.
    /// </summary>
    public async Task<bool> OnOriginCellLostFocus()
    {
      if(SelectedDocumentLineAllocation == null)
        return false;

      if(SelectedDocumentLineAllocation.OriginLocation != null)
        return true;

      bool? dialogResult = null;
      InventoryFilter inventoryFilter = new() { LocationIds = [_originLocation.Id.Value] };
      if (DocumentLine.DocumentLineType == DocumentLineType.MalePullets)
        inventoryFilter.ProductTypeIds = [ProductType.RawEggId, ProductType.GradedEggId];
      else
        inventoryFilter.ProductIds = [DocumentLine.ProductId.Value];

      StockLevelSearchWindow stockLevelSearchWindow = new(inventoryFilter) { Owner = Window };
      dialogResult = stockLevelSearchWindow.ShowDialog();
      StockLevel stockLevel = stockLevelSearchWindow.Result;

      if (dialogResult != true || stockLevel == null)
        return false;

      SelectedDocumentLineAllocation.OriginLocation = stockLevel.Location;
      SelectedDocumentLineAllocation.Lot = stockLevel.Lot;
      SelectedDocumentLineAllocation.OriginHandlingUnit = stockLevel.HandlingUnit;
      SelectedDocumentLineAllocation.UOM = stockLevel.UOM;

      // If the chosen stock sits in a handling unit that holds exactly one stock level, the whole
      // unit is taken: it becomes the destination unit and the quantity becomes that level's
      // quantity.
      if(stockLevel.HandlingUnit != null)
      {
        List<StockLevel> stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter() { HandlingUnitIds = [stockLevel.HandlingUnit.Id.Value] }, true, true);
        if(stockLevels.Count == 1)
        {
          // HandlingUnits is a plain List, so this Add raises no collection change notification.
          HandlingUnits.Add(stockLevel.HandlingUnit);
          SelectedDocumentLineAllocation.DestinationHandlingUnit = stockLevel.HandlingUnit;
          // Pack and unpack are re-evaluated by hand because changing a property on the allocation
          // does not reassign SelectedDocumentLineAllocation.
          PackDocumentLineAllocationCommand.NotifyCanExecuteChanged();
          UnpackDocumentLineAllocationCommand.NotifyCanExecuteChanged();
          SelectedDocumentLineAllocation.Quantity = stockLevels[0].Quantity;
        }
      }

      return true;
    }

    [RelayCommand]
    private void AddDocumentLineAllocation()
    {
      // The new allocation defaults to the quantity still unallocated, floored at zero: 100
      // ordered with 60 allocated gives 40, while 100 with 120 allocated gives 0.
      decimal orderedQuantity = DocumentLine.OrderedQuantity;
      decimal allocatedQuantity = DocumentLine.GetAllocatedQuantity();
      decimal quantity = Math.Max(orderedQuantity - allocatedQuantity, 0);

      DocumentLineAllocationModel documentLineAllocation = new()
      {
        Product = DocumentLine.Product?.GetEntity(),
        Quantity = quantity,
        UOM = DocumentLine.UOM
      };

      // Lot-tracked products get a new lot that carries the product's requirement flags and the
      // document series. Its code is left empty for the user to fill, and Validate rejects it if
      // it stays blank.
      if (DocumentLine.Product.StockTrackingType.Code == "lot")
      {
        Lot lot = new()
        {
          LotType = DocumentLine.Product.ProductType.LotType,
          Series = _series,
          Product = DocumentLine.Product.GetEntity(),
          EggProductionSystemRequirement = DocumentLine.Product.EggProductionSystemRequirement,
          EggProducerCodeRequirement = DocumentLine.Product.EggProducerCodeRequirement,
          LayDateRequirement = DocumentLine.Product.LayDateRequirement,
          ProductionDateRequirement = DocumentLine.Product.ProductionDateRequirement,
          BestBeforeDateRequirement = DocumentLine.Product.BestBeforeDateRequirement
        };

        documentLineAllocation.Lot = lot;
      }

      // Selecionar UOM apropriada
      documentLineAllocation.SelectedUomOption = DocumentLine.SelectedUomOption == null
        ? documentLineAllocation.UomOptions.FirstOrDefault()
        : documentLineAllocation.UomOptions.FirstOrDefault(uo => uo.Uom.Id == DocumentLine.SelectedUomOption.Uom.Id);

      // Adding raises CollectionChanged, which refreshes the column flags; selecting the new row
      // enables remove and pack.
      DocumentLine.DocumentLineAllocations.Add(documentLineAllocation);
      SelectedDocumentLineAllocation = documentLineAllocation;
    }

    [RelayCommand(CanExecute = nameof(CanPackDocumentLineAllocation))]
    public void PackDocumentLineAllocation()
    {
      if (SelectedDocumentLineAllocation == null)
        return;

      if (SelectedDocumentLineAllocation.DestinationHandlingUnit != null)
      {
        _messageDialogService.Show("Já paletizado", "Erro Validação", icon: MessageDialogIcon.Error);
        return;
      }

      // Unsaved units have no Id, so the next counter is one above the highest counter among them,
      // or 1 when there are none; saved units are not counted.
      int nextCounter = (HandlingUnits.Where(hu => hu.Id == null).Select(hu => (int?)hu.Counter).Max() ?? 0) + 1;

      // D8 and D4 pad the counter with zeros: counter 3 gives SSCC00000003 for outgoing documents
      // and PAL0003 otherwise.
      string prefix = _operationType == OperationType.Outgoing ? "SSCC" : "PAL";
      string paddingKey = _operationType == OperationType.Outgoing ? "D8" : "D4";

      HandlingUnit handlingUnit = new()
      {
        HandlingUnitTypeId = _palletHandlingUnitType.Id,
        Counter = nextCounter,
        HandlingUnitIdentifier = prefix + nextCounter.ToString(paddingKey)
      };

      HandlingUnits.Add(handlingUnit);
      SelectedDocumentLineAllocation.DestinationHandlingUnit = handlingUnit;
      PackDocumentLineAllocationCommand.NotifyCanExecuteChanged();
      UnpackDocumentLineAllocationCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Packing is never offered on male-pullet lines, and elsewhere only for a selected allocation
    /// that has no destination unit yet.
    /// </summary>
    public bool CanPackDocumentLineAllocation()
    {
      if (DocumentLine.DocumentLineType == DocumentLineType.MalePullets)
        return false;

      if (SelectedDocumentLineAllocation == null)
        return false;

      if (SelectedDocumentLineAllocation.DestinationHandlingUnit != null)
        return false;

      return true;
    }

    [RelayCommand(CanExecute = nameof(CanUnpackDocumentLineAllocation))]
    public void UnpackDocumentLineAllocation()
    {
      if (SelectedDocumentLineAllocation == null)
        return;

      // Unpacking only clears the link. The unit stays in HandlingUnits, so its counter still
      // counts when the next counter is picked.
      SelectedDocumentLineAllocation.DestinationHandlingUnit = null;
      PackDocumentLineAllocationCommand.NotifyCanExecuteChanged();
      UnpackDocumentLineAllocationCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Mirrors CanPackDocumentLineAllocation, except that unpacking requires a destination unit.
    /// </summary>
    public bool CanUnpackDocumentLineAllocation()
    {
      if (DocumentLine.DocumentLineType == DocumentLineType.MalePullets)
        return false;

      if (SelectedDocumentLineAllocation == null)
        return false;

      if (SelectedDocumentLineAllocation.DestinationHandlingUnit == null)
        return false;

      return true;
    }

    [RelayCommand(CanExecute = nameof(CanRemoveDocumentLineAllocation))]
    private void RemoveDocumentLineAllocation()
    {
      if (SelectedDocumentLineAllocation == null)
        return;

      // After removal the selection moves to the row now at the same index, or to the last row:
      // removing index 2 of 3 selects index 1, and removing the only row clears the selection.
      int index = DocumentLine.DocumentLineAllocations.IndexOf(SelectedDocumentLineAllocation);
      if (index < 0)
        return;

      DocumentLine.DocumentLineAllocations.Remove(SelectedDocumentLineAllocation);
      if (DocumentLine.DocumentLineAllocations.Count > 0)
        SelectedDocumentLineAllocation = DocumentLine.DocumentLineAllocations[Math.Min(index, DocumentLine.DocumentLineAllocations.Count - 1)];
      else
        SelectedDocumentLineAllocation = null;
    }

    private bool CanRemoveDocumentLineAllocation()
    {
      return SelectedDocumentLineAllocation != null;
    }

    /// <summary>
    /// Stops at the first allocation that fails and shows one message. Checks run in this order:
    /// quantity, unit, lot code, then producer code and lay date for raw egg products.
    /// </summary>
    protected bool Validate()
    {
      foreach (var documentLineAllocation in DocumentLine.DocumentLineAllocations)
      {
        if (documentLineAllocation.Quantity <= 0)
        {
          _messageDialogService.Show("Linhas com Quantidade inválida ou vazia", "Erro Validação", icon: MessageDialogIcon.Error);
          return false;
        }

        if (documentLineAllocation.UOM == null)
        {
          _messageDialogService.Show("Linhas com Unidade inválida ou vazia", "Erro Validação", icon: MessageDialogIcon.Error);
          return false;
        }

        if (documentLineAllocation.Product.StockTrackingType.Code == "lot")
        {
          if (documentLineAllocation.Lot == null || string.IsNullOrWhiteSpace(documentLineAllocation.Lot.Code))
          {
            _messageDialogService.Show("Linhas com Lote inválido ou vazio", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
          }
        }

        if (documentLineAllocation.Product.ProductType.Code == "rawegg")
        {
          if (string.IsNullOrWhiteSpace(documentLineAllocation.Lot.EggProducerCode))
          {
            _messageDialogService.Show("Linhas com Código de Produtor inválido ou vazio", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
          }

          if (documentLineAllocation.Lot.LayDate == null)
          {
            _messageDialogService.Show("Linhas com Data de Postura inválida ou vazia", "Erro Validação", icon: MessageDialogIcon.Error);
            return false;
          }
        }
      }

      return true;
    }

    [RelayCommand]
    private void Save()
    {
      if (!Validate()) return;

      // The caller receives an entity rebuilt from the model, not the instance passed into the
      // constructor.
      var docLine = DocumentLine.GetEntity();

      RequestClose?.Invoke(true, docLine);
    }

    [RelayCommand]
    private void Cancel()
    {
      RequestClose?.Invoke(false, null);
    }

    /// <summary>
    /// Moves the CollectionChanged subscription from the old allocation collection to the new one,
    /// so the column flags follow only the current line and the old model is no longer observed.
    /// </summary>
    partial void OnDocumentLineChanged(DocumentLineModel? oldValue, DocumentLineModel newValue)
    {
      if (ReferenceEquals(oldValue, newValue)) return;

      if (oldValue != null)
      {
        oldValue.DocumentLineAllocations.CollectionChanged -= this.DocumentLineAllocations_CollectionChanged;
      }

      if (newValue != null)
      {
        newValue.DocumentLineAllocations.CollectionChanged += this.DocumentLineAllocations_CollectionChanged;
      }

      RefreshLotColumnVisibilities();
    }
  }
}
