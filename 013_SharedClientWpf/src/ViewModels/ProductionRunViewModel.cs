/*
 * View model behind a production run screen for one terminal's egg grader. On start it loads the
 * terminal, then loads the grader's unfinished run or creates a draft one, and replaces a run from
 * an earlier day when editing is allowed. Relay commands add, edit, start, pause and finish
 * products; queue, reorder and activate supplies; finish batches; and place or return
 * replenishments and consumables. Each changing command calls a service inside
 * ExecuteExclusiveAsync and then reloads the run or consumables. The cached _terminal supplies the
 * batch confirmation policy and the per-lane Freedot files, and it is reloaded when an update
 * event for that terminal arrives.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Threading;
using CloneExtensions;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionRunViewModel : ProductionRunViewModelBase, ITextInputHandler
{
    /// <summary>
    /// Looks up handling units by scanned label code, for both the replenishment and the consumable
    /// barcode flows.
    /// </summary>
    protected readonly IHandlingUnitService _handlingUnitService;
    protected readonly ITerminalService _terminalService;
    /// <summary>
    /// Supplies TerminalId. RefreshTerminal throws when it is null, so the screen cannot start
    /// without a terminal in the session.
    /// </summary>
    protected readonly SessionManager _sessionManager;

    /// <summary>
    /// Set only by RefreshTerminal, so it carries the navigation properties loaded there.
    /// InitializeCoreAsync, RefreshFreedot and the batch confirmation checks read it. It stays null
    /// until the first successful refresh.
    /// </summary>
    private Terminal? _terminal;

    public ProductionRunViewModel(
        IEggGraderService eggGraderService,
        IEggProductionSystemService eggProductionSystemService,
        IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        ILogger<ProductionRunViewModel> logger,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        ProductionReplenishmentService productionReplenishmentService,
        IProductionRunService productionRunService,
        IProductionRunStatusService productionRunStatusService,
        IProductionRunSupplyStatusService productionRunSupplyStatusService,
        IProductionStateService productionStateService,
        ITerminalService terminalService,
        IToastManager toastManager,
        IEntityEventStore entityEventStore,
        SessionManager sessionManager
    )
        : base(
            eggGraderService,
            eggProductionSystemService,
            inventoryService,
            logger,
            locationService,
            messageDialogService,
            productionReplenishmentService,
            productionRunService,
            productionRunStatusService,
            productionRunSupplyStatusService,
            productionStateService,
            toastManager,
            entityEventStore
        )
    {
        _handlingUnitService = handlingUnitService;
        _terminalService = terminalService;
        _sessionManager = sessionManager;
    }

    #region Overridden Methods

    /// <summary>
    /// The base handles the notification first. Then the commands whose CanExecute depends on the
    /// changed selection are told to re-query, so buttons bound to them enable or disable as soon
    /// as the operator selects another row.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        switch (e.PropertyName)
        {
            case nameof(SelectedProductionRunProduct):
                RemoveOrFinishProductCommand.NotifyCanExecuteChanged();
                StartProductionCommand.NotifyCanExecuteChanged();
                PauseProductionCommand.NotifyCanExecuteChanged();
                break;
            case nameof(SelectedProductionRunSupply):
                RemoveSupplyCommand.NotifyCanExecuteChanged();
                MoveSupplyUpCommand.NotifyCanExecuteChanged();
                MoveSupplyDownCommand.NotifyCanExecuteChanged();
                ActivateSupplyCommand.NotifyCanExecuteChanged();
                break;
            case nameof(SelectedReplenishment):
                AddReplenishmentCommand.NotifyCanExecuteChanged();
                ReturnReplenishmentCommand.NotifyCanExecuteChanged();
                break;
            case nameof(SelectedConsumable):
                LoadConsumableCommand.NotifyCanExecuteChanged();
                SwapConsumableCommand.NotifyCanExecuteChanged();
                break;
        }
    }

    /// <summary>
    /// Whenever a different run model is set, the lane files are rewritten from its active
    /// products. Failures are only logged.
    /// </summary>
    protected override void ProductionRunModelChanged(ProductionRunModel? oldValue, ProductionRunModel? newValue)
    {
        TryRefreshFreedot();
    }

    /// <summary>
    /// Wraps RefreshFreedot so that any IO or missing-value exception is logged instead of reaching
    /// the caller. This matters because the caller may be a property change or an event handler
    /// with no error dialog. An exception stops the remaining lanes from being written.
    /// </summary>
    protected void TryRefreshFreedot()
    {
        try
        {
            RefreshFreedot();
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao atualizar Freedot");
        }
    }

    /// <summary>
    /// StartAllProductions checks every active product, so adding or removing a product must
    /// re-query it.
    /// </summary>
    protected override void OnProductionRunProductsCollectionChanged(object? sender,
        NotifyCollectionChangedEventArgs e)
    {
        base.OnProductionRunProductsCollectionChanged(sender, e);

        StartAllProductionsCommand.NotifyCanExecuteChanged();
    }

    protected override void OnProductionRunModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        base.OnProductionRunModelPropertyChanged(sender, e);
    }

    protected override void ProductionRunModel_ProductionBatchPropertyChanged(object? sender,
        PropertyChangedEventArgs e)
    {
        base.ProductionRunModel_ProductionBatchPropertyChanged(sender, e);
    }

    /// <summary>
    /// Property changes on products other than the selected one do not affect the selection-based
    /// commands, so they return early. Changes such as a state move on the selected product
    /// re-query start, pause and remove/finish.
    /// </summary>
    protected override void OnProductionRunProductPropertyChanged(ProductionRunProductModel? productionRunProductModel,
        PropertyChangedEventArgs e)
    {
        base.OnProductionRunProductPropertyChanged(productionRunProductModel, e);

        if (productionRunProductModel != SelectedProductionRunProduct) return;

        StartProductionCommand.NotifyCanExecuteChanged();
        PauseProductionCommand.NotifyCanExecuteChanged();
        RemoveOrFinishProductCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Same rule as for products: only changes on the selected supply re-query the supply commands.
    /// Status and sort order feed their CanExecute checks.
    /// </summary>
    protected override void OnProductionRunSupplyPropertyChanged(ProductionRunSupplyModel? productionRunSupplyModel,
        PropertyChangedEventArgs e)
    {
        base.OnProductionRunSupplyPropertyChanged(productionRunSupplyModel, e);

        if (productionRunSupplyModel != SelectedProductionRunSupply) return;

        RemoveSupplyCommand.NotifyCanExecuteChanged();
        MoveSupplyUpCommand.NotifyCanExecuteChanged();
        MoveSupplyDownCommand.NotifyCanExecuteChanged();
        ActivateSupplyCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Persists the whole current model through SaveAsync without reloading it afterwards.
    /// </summary>
    protected override async Task OnReplenishmentsPromotedPackagingAsync()
    {
        await SaveAsync();
    }

    #endregion

    #region ITextInputHandler Methods

    /// <inheritdoc />
    public async Task HandleTextInputAsync(string text)
    {
        // Scanned text is routed by the visible tab: tab 2 treats it as a replenishment handling
        // unit and tab 3 as a consumable handling unit. Input on any other tab is ignored.
        switch (SelectedTabIndex)
        {
            case 2: // Supplies
                await ProcessBarcodeReplenishments(text);
                break;

            case 3: // Consumables
                await ProcessBarcodeConsumables(text);
                break;
        }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Writes one text file per lane of each active product into the terminal's Freedot folder. It
    /// returns silently when the terminal, the print flag, the folder, the run, its grader or the
    /// packing center location is missing. The line is: trade lot code, best before as day-month,
    /// packing center code, egg size code and packaging template code, separated by commas.
    /// Example: lane 3, lot L7 and best before 5 March give the file LINHA03.txt with the text
    /// "L7,05-03,…".
    /// </summary>
    private void RefreshFreedot()
    {
        if (_terminal == null) return;
        if (!_terminal.IsJalmeRelPackagingPrintActive) return;
        if (string.IsNullOrWhiteSpace(_terminal.FreedotFolder)) return;

        var freedotFolderDirInfo = new DirectoryInfo(_terminal.FreedotFolder);
        if (!freedotFolderDirInfo.Exists) return;

        if (ProductionRunModel == null) return;

        var eggGrader = ProductionRunModel.EggGrader;
        if (eggGrader == null) return;

        var packingCenterLocation = eggGrader.PackingCenterLocation;
        if (packingCenterLocation == null) return;

        // ToList takes a snapshot, so changes to the collection during the loop do not break the
        // enumeration. Products without a current batch, product, BOM or template code are skipped
        // lane by lane.
        foreach (var productionRunProduct in ProductionRunModel.ActiveProductionRunProducts.ToList())
        {
            foreach (var lane in productionRunProduct.Lanes)
            {
                var productionBatch = productionRunProduct.CurrentProductionBatch;
                if (productionBatch == null) continue;

                var product = productionRunProduct.Product;
                if (product == null) continue;

                var bom = productionRunProduct.BOM;
                if (bom == null) continue;
                if (string.IsNullOrWhiteSpace(bom.JalmeRelPackagingTemplateCode)) continue;

                // D2 pads the lane number to two digits, so lane 3 becomes LINHA03 and lane 12
                // becomes LINHA12. If two active products list the same lane, the one later in the
                // list overwrites the file.
                var path = Path.Combine(freedotFolderDirInfo.FullName, $"LINHA{lane:D2}.txt");
                var tradeLotCode = productionBatch.TradeLotCode!;
                // A null best-before date or a null packing center code throws here or below.
                // TryRefreshFreedot then logs it and stops writing.
                var bestBeforeDate = productionBatch.BestBeforeDate!.Value;
                // The BOM chooses between the packing center's alternate code and its main code.
                var packingCenterCode = bom.JalmeRelUseAltPackingCenterCode
                    ? packingCenterLocation.PackingCentreAltCode!
                    : packingCenterLocation.PackingCentreCode!;
                var eggSizeCode = ProductUtil.GetEggSizeCode(product);
                var packagingTemplateCode = bom.JalmeRelPackagingTemplateCode!;
                var txt = $"{tradeLotCode},{bestBeforeDate:dd-MM},{packingCenterCode},{eggSizeCode},{packagingTemplateCode}";

                // WriteAllText replaces the whole file each time, so each file holds only the
                // latest line.
                File.WriteAllText(path, txt);
            }
        }
    }

    /// <summary>
    /// Startup order matters. The terminal is loaded first because the grader id, the draft run
    /// fields and the confirmation policy come from it. Next the run is found or created.
    /// Replenishments and consumables are loaded only after a run is loaded, and the terminal
    /// update subscription is registered last.
    /// </summary>
    protected override async Task InitializeCoreAsync()
    {
        await RefreshTerminal();

        if (_terminal?.EggGrader?.Id == null)
            throw new Exception("Classificadora não definida no terminal");

        // buscar last ProductionRun nao fechado => if not instantiate new
        var productionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(_terminal.EggGrader.Id.Value);
        // With no unfinished run, a new draft is created only in editable mode. Otherwise nothing
        // is loaded at this point.
        if (productionRun == null)
        {
            // Instantiate new ProductionRunModel
            if (IsEditable)
                await PrepareNewProductionRunAsync();
        }
        else
        {
            await LoadProductionRunAsync(productionRun.Id!.Value);

            if (IsEditable)
            {
                // A run dated before today is finalized and replaced by a new one for today, but
                // only in editable mode. If that fails, FinishingAndStartNewAsync shows the error
                // and startup continues with the old run still loaded.
                if (productionRun.Date.Date < DateTime.Today)
                {
                    await FinishingAndStartNewAsync();
                }
            }
        }

        // carregar replenishments
        await RefreshReplenishments();

        // carregar consumables
        await RefreshConsumables();

        // subscrever evento entidade terminal for atualizada para refrescar freedot
        _disposables.Add(_entityEventStore.RegisterHandler<EntityUpdatedEvent<Terminal, Guid>>(async evt =>
        {
            // The store delivers updates for every terminal, so events for other ids are ignored.
            // The handler also does nothing until _terminal has been loaded.
            if (_terminal == null) return;
            if (evt.EntityId != _terminal.Id) return;

            try
            {
                // If the reload fails, the files are not rewritten from stale data: the handler
                // logs the error and returns.
                await RefreshTerminal();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao atualizar terminal");
                return;
            }

            TryRefreshFreedot();
        }));
    }

    /// <summary>
    /// Finalizes the current run and prepares today's draft as one exclusive operation. Any failure
    /// is logged and shown to the operator instead of being rethrown, so the caller carries on.
    /// </summary>
    private async Task FinishingAndStartNewAsync()
    {
        if (ProductionRunModel == null) return;

        try
        {
            using var _ = SuppressExternalRefresh();

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.FinalizeProductionRunAsync(ProductionRunModel.Id!.Value, false);

                await PrepareNewProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao finalizar produção do dia anterior");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Builds today's draft run from the terminal. The origin and destination come from the
    /// terminal's component and finished product locations, and the packing center comes from its
    /// grader. The run is saved first and then reloaded by the returned id, so the screen shows
    /// what the service stored.
    /// </summary>
    private async Task PrepareNewProductionRunAsync()
    {
        if (_terminal?.EggGrader?.Id == null)
            throw new Exception("Classificadora não definida no terminal");

        var productionRun = new ProductionRun
        {
            Date = DateTime.Today,
            StartDateTime = DateTime.Now,
            EggGrader = _terminal.EggGrader,
            PackingCenterLocation = _terminal.EggGrader.PackingCenterLocation,
            ProductionRunStatus = _productionRunStatuses.First(ps => ps.Code == "draft"),
            OriginLocation = _terminal.ComponentLocation,
            DestinationLocation = _terminal.FinishedProductLocation,
            ProductionBatches = new List<ProductionBatch>()
        };

        var savedId = await SaveEntityAsync(productionRun);

        await LoadProductionRunAsync(savedId);
    }

    /// <summary>
    /// Reloads the terminal for the session, including the grader's packing center location that
    /// RefreshFreedot and the new draft use. It throws when the session has no terminal, the
    /// terminal is not found, or it has no grader, so _terminal is never left without a grader
    /// after a successful call.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        if (_sessionManager.TerminalId == null)
            throw new InvalidOperationException("Sessão sem terminal");

        var includes = new[]
            { nameof(Terminal.Series), nameof(Terminal.Location), nameof(Terminal.ComponentLocation), nameof(Terminal.FinishedProductLocation), nameof(Terminal.EggGrader), ($"{nameof(Terminal.EggGrader)}.{nameof(Terminal.EggGrader.PackingCenterLocation)}") };
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, includes);
        if (_terminal == null) throw new Exception("Terminal não encontrado");
        if (_terminal.EggGrader == null) throw new Exception("Terminal sem classificadora definida");
    }

    #endregion

    #region Commands

    /// <summary>
    /// Receives a batch model whose trade lot code is already edited and sends that code to the
    /// service. The service call and reload are skipped when CanChangeTradeLotCode is false, and
    /// the operator sees the error instead.
    /// </summary>
    [RelayCommand]
    public async Task HandleTradeLotCodeChanged(ProductionBatchModel productionBatchModel)
    {
        try
        {
            if (!productionBatchModel.CanChangeTradeLotCode)
                throw new Exception("Já foram etiquetadas ou confirmadas caixas");

            using var _ = SuppressExternalRefresh();

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.ChangeBatchTradeLotCodeAsync(ProductionRunModel!.Id!.Value,
                    productionBatchModel.Id!.Value, productionBatchModel.TradeLotCode);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao alterar codigo lote comercial");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// New products need at least one supply and one supply channel, unless the run has manual
    /// lanes. Otherwise the operator gets an error and no dialog opens.
    /// </summary>
    [RelayCommand]
    public async Task AddProduct()
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (ProductionRunModel.EggGrader == null) return;

            var supplyChannels = ProductionRunModel.GetSupplyChannels();
            if ((ProductionRunModel.ProductionRunSupplies.Count == 0 || supplyChannels.Count == 0) &&
                !ProductionRunModel.HasManualLanes())
            {
                _messageDialogService.Show("Configurar Fornecimento primeiro", "Erro", MessageDialogButton.OK,
                    MessageDialogIcon.Error);
                return;
            }

            // The product starts in the "draft" state, which lets RemoveOrFinishProduct delete it
            // until production starts.
            var productionRunProduct = new ProductionRunProduct
            {
                ProductionState = _productionStates.First(ps => ps.Code == "draft")
            };

            var (newProductionRunProductModel, _) =
                await ShowProductionProductDetailDialog(
                    new ProductionRunProductModel(productionRunProduct, ProductionRunModel));
            // A null result means the dialog was cancelled or produced nothing, so nothing is
            // saved.
            if (newProductionRunProductModel == null) return;

            await ExecuteExclusiveAsync(async ct =>
            {
                // Save in database
                await _productionRunService.AddProductAsync(ProductionRunModel.Id!.Value,
                    newProductionRunProductModel.GetEntity());

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    #region ProductionRunProduct

    /// <summary>
    /// Only draft products can be deleted. Any other state throws, which is then shown as an error.
    /// </summary>
    private async Task RemoveProductAsync(ProductionRunProductModel productionRunProduct)
    {
        try
        {
            if (productionRunProduct.ProductionState.Code != "draft")
                throw new Exception("Só é possivel remover produtos em rascunho");

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.RemoveProductAsync(ProductionRunModel!.Id!.Value,
                    productionRunProduct.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// The opposite rule to RemoveProductAsync: a draft product cannot be finished, only removed.
    /// </summary>
    private async Task FinishProductAsync(ProductionRunProductModel productionRunProduct)
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (productionRunProduct.ProductionState.Code == "draft")
                throw new Exception("Produto em rascunho");

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.FinishProductAsync(ProductionRunModel!.Id!.Value,
                    productionRunProduct.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// One button serves two actions, picked by state: a draft product is removed and any other
    /// state is finished. CanRemoveOrFinishProduct gates both through CanFinish.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveOrFinishProduct))]
    private async Task RemoveOrFinishProduct()
    {
        if (SelectedProductionRunProduct == null) return;

        if (SelectedProductionRunProduct.ProductionState.Code == "draft")
            await RemoveProductAsync(SelectedProductionRunProduct);
        else
            await FinishProductAsync(SelectedProductionRunProduct);
    }

    private bool CanRemoveOrFinishProduct()
    {
        if (SelectedProductionRunProduct == null) return false;
        if (!SelectedProductionRunProduct.CanFinish) return false;
        return true;
    }

    /// <summary>
    /// Even when CanStart allows it, production starts only after three checks pass in order. The
    /// product must have at least one supply, the first supply must have an active production
    /// batch, and the replenishment service must confirm the needed replenishments are in place.
    /// Each failed check shows a message and stops.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanStartProduction))]
    private async Task StartProduction()
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (SelectedProductionRunProduct == null) return;
            if (!SelectedProductionRunProduct.CanStart) return;

            var supplies = ProductionRunModel.GetSuppliesForProduct(SelectedProductionRunProduct);
            if (supplies.Count == 0)
            {
                _messageDialogService.Show("Fornecimento não encontrado", "Erro", MessageDialogButton.OK,
                    MessageDialogIcon.Error);
                return;
            }

            // Only the first supply returned for the product is checked for an active batch.
            if (supplies[0].ActiveProductionBatch == null)
            {
                _messageDialogService.Show("Nenhum lote de produção ativo", "Erro", MessageDialogButton.OK,
                    MessageDialogIcon.Error);
                return;
            }

            // verify if all replenishments are placed in required to start production
            var hasRecs = await _productionReplenishmentService.HasNecessaryReplenishmentsAsync(ProductionRunModel,
                SelectedProductionRunProduct.Id!.Value, false);
            if (!hasRecs)
            {
                _messageDialogService.Show("Fornecimento insuficiente para iniciar produção", "Erro",
                    MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.StartProductAsync(ProductionRunModel!.Id!.Value,
                    SelectedProductionRunProduct.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private bool CanStartProduction()
    {
        if (SelectedProductionRunProduct == null) return false;
        if (!SelectedProductionRunProduct.CanStart) return false;
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanPauseProduction))]
    private async Task PauseProduction()
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (SelectedProductionRunProduct == null) return;
            if (!SelectedProductionRunProduct.CanPause) return;

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.PauseProductAsync(ProductionRunModel!.Id!.Value,
                    SelectedProductionRunProduct.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao pausar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private bool CanPauseProduction()
    {
        if (SelectedProductionRunProduct == null) return false;
        if (!SelectedProductionRunProduct.CanPause) return false;
        return true;
    }

    /// <summary>
    /// Shows a WPF window modally at ContextIdle priority, so pending layout and input work
    /// finishes first. PushFrame runs a nested message loop that keeps the UI responsive while the
    /// call waits. The finally block ends that loop whether or not ShowDialog throws. A captured
    /// exception is rethrown on the caller with its original stack. It must be called on the
    /// application's dispatcher thread.
    /// </summary>
    public static bool? ShowDialogDeferred(System.Windows.Window window)
    {
        bool? result = null;
        System.Runtime.ExceptionServices.ExceptionDispatchInfo? captured = null;
        var frame = new System.Windows.Threading.DispatcherFrame();

        System.Windows.Application.Current.Dispatcher.BeginInvoke(
            System.Windows.Threading.DispatcherPriority.ContextIdle,
            () =>
            {
                try
                {
                    result = window.ShowDialog();
                }
                catch (Exception ex)
                {
                    captured = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    frame.Continue = false;
                }
            });

        System.Windows.Threading.Dispatcher.PushFrame(frame);
        captured?.Throw();
        return result;
    }

    /// <summary>
    /// Prepares the product detail dialog. The list passed as relevantSupplyIds holds the distinct
    /// product ids of the active products. The list of other products leaves out the product being
    /// edited, so its own lanes are not reported as taken. A new product has no Id and is compared
    /// against all products. It returns (null, false) on cancel, otherwise the edited model and the
    /// dialog's Start flag.
    /// </summary>
    private async Task<(ProductionRunProductModel?, bool)> ShowProductionProductDetailDialog(
        ProductionRunProductModel productionRunProductModel)
    {
        if (ProductionRunModel.EggGrader == null) return (null, false);

        var supplyChannels = ProductionRunModel.GetSupplyChannels();

        var relevantSupplyIds = ProductionRunModel.ActiveProductionRunProducts
            .Select(p => p.Product.Id!.Value).Distinct().ToList();

        var otherProductionRunProducts = ProductionRunModel.ActiveProductionRunProducts.ToList();
        if (productionRunProductModel.Id != null)
            otherProductionRunProducts = otherProductionRunProducts.Where(prp =>
                prp.Id != productionRunProductModel.Id).ToList();

        // Distinct removes lanes shared by several products, so each occupied lane is passed only
        // once.
        var otherLanes = otherProductionRunProducts
            .SelectMany(prp => prp.Lanes).Distinct().ToList();

        var window = new ProductionProductDetailDialog(ProductionRunModel.EggGrader.GetEntity(), supplyChannels, otherLanes,
            relevantSupplyIds, productionRunProductModel);

        var dialogResult = await window.ShowDialogSafeAsync();
        if (dialogResult != true || window.Result == null) return (null, false);

        return (window.Result, window.Start);
    }

    [RelayCommand]
    private async Task EditProduction()
    {
        try
        {
            if (ProductionRunModel.EggGrader == null) return;
            if (SelectedProductionRunProduct == null) return;

            // The dialog edits a clone, so cancelling leaves the live model untouched. Only the
            // saved result is sent to UpdateProductAsync.
            var model = SelectedProductionRunProduct.GetEntity().GetClone();

            var (newProductionRunProductModel, _) =
                await ShowProductionProductDetailDialog(new ProductionRunProductModel(model, ProductionRunModel));
            if (newProductionRunProductModel == null) return;

            using (SuppressExternalRefresh())
            {
                await ExecuteExclusiveAsync(async ct =>
                {
                    // Save in database
                    await _productionRunService.UpdateProductAsync(ProductionRunModel!.Id!.Value,
                        newProductionRunProductModel.GetEntity());

                    await RefreshProductionRunAsync();
                }, ct: CancellationToken.None);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao atualizar produto");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Repeats the CanStartAllProductions checks because the products can change between the
    /// CanExecute query and the run. If any active product cannot start or has no replenishments,
    /// the command does nothing.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanStartAllProductions))]
    private async Task StartAllProductions()
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (ProductionRunModel.ActiveProductionRunProducts.Count == 0) return;
            if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.CanStart)) return;
            if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.HasReplenishments)) return;

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.StartAllProductsAsync(ProductionRunModel!.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar todos os produtos");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private bool CanStartAllProductions()
    {
        if (ProductionRunModel.ActiveProductionRunProducts.Count == 0) return false;
        if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.CanStart)) return false;
        if (ProductionRunModel.ActiveProductionRunProducts.Any(x => !x.HasReplenishments)) return false;
        return true;
    }

    #endregion

    #region MyRegion

    /// <summary>
    /// Opens the supply dialog with prefilled defaults, then decides the new supply's queue
    /// (IsNext) and sort order before saving. A grader without an accumulator offers only the
    /// ExternalMechanism infeed type. The first offered type becomes the default.
    /// </summary>
    [RelayCommand]
    public async Task AddSupply()
    {
        try
        {
            if (ProductionRunModel.EggGrader == null) return;

            var infeedTypes = InfeedType.List();
            if (!ProductionRunModel.EggGrader.HasAccumulator)
                infeedTypes = infeedTypes.Where(x => x.Code == InfeedTypeCode.ExternalMechanism).ToList();

            // Clears IsNext on active supplies on the UI thread, since the models are bound to the
            // view. It runs before the dialog opens, so it happens even if the dialog is later
            // cancelled.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                // remove IsNext property change active
                foreach (var pl in ProductionRunModel.ProductionRunSupplies)
                {
                    if (pl.ProductionRunSupplyStatus.Code == "active")
                        pl.IsNext = false;
                }
            });

            EggProductionSystem? eggProductionSystem = null;

            // In single-batch mode the default egg production system comes from the next queued
            // supply, or else from the current one. In multi-batch mode it is the only system in
            // the run when nothing is selected, or the selected supply's system.
            if (ProductionRunModel.MaxConcurrentBatches == 1)
            {
                // get last supply in the queue or the active one
                eggProductionSystem =
                    ProductionRunModel.GetNextProductionRunSupplies().FirstOrDefault()
                        ?.EggProductionSystem;

                if (eggProductionSystem == null)
                {
                    eggProductionSystem = ProductionRunModel.GetCurrentProductionRunSupplies().FirstOrDefault()
                        ?.EggProductionSystem;
                }
            }
            else
            {
                // If no supply is selected, and there is only one egg production system in the production run, use it as default
                if (SelectedProductionRunSupply == null)
                {
                    var eggProductionSystems = ProductionRunModel.GetAllEggProductionSystems();
                    if (eggProductionSystems.Count == 1)
                    {
                        eggProductionSystem = eggProductionSystems.First();
                    }
                }
                // If a supply is selected, use its egg production system as default
                else
                {
                    ProductionRunModel.GetActiveProductionBatchesForZones(SelectedProductionRunSupply.ZoneIds.ToList());
                    eggProductionSystem = SelectedProductionRunSupply.EggProductionSystem;
                }
            }

            var window = new ProductionSupplyDetailDialog(
                new ProductionRunSupplyModel(new ProductionRunSupply
                {
                    InfeedTypeCode = infeedTypes.FirstOrDefault()?.Code,
                    LayDate = DateTime.Today,
                    ProductionRunSupplyStatus = _productionRunSupplyStatuses.First(s => s.Code == "waiting")
                },
                    ProductionRunModel), ProductionRunModel.EggGrader.GetEntity(), eggProductionSystem);

            var dialogResult = window.ShowDialog();
            if (dialogResult != true || window.Result == null) return;
            var newProductionRunSupplyModel = window.Result;

            // The zones chosen in the dialog must map to grader partitions. With none, the supply
            // has no scope and the command stops with an error.
            var partitions = ProductionRunModel.GetPartitionsForZones(newProductionRunSupplyModel.ZoneIds.ToList());
            if (partitions.Count == 0)
                throw new Exception("Erro interno - zonas inválidas");

            var isNext = false;

            // A current batch grouping in scope with a different egg producer means the new supply
            // cannot join the running batch. It is queued as IsNext instead. If a next system is
            // already set for the scope, the new supply must use that system, otherwise it is
            // rejected as "Não permitido".
            var groupings = ProductionRunModel.GetCurrentBatchGroupingsForScope(partitions);
            if (groupings.Count > 0)
            {
                if (groupings.Count > 1)
                    throw new Exception("no implemented yet");

                var bg = groupings.First();
                if (newProductionRunSupplyModel.EggProducerSite.Code != bg.EggProducerCode)
                {
                    var eggProductionSystems = ProductionRunModel.GetNextEggProductionSystemsForScope(partitions);
                    if (eggProductionSystems.Count > 0)
                    {
                        if (eggProductionSystems.Count > 1)
                            throw new Exception("no implemented yet");

                        var eggProductionSystemToUse = eggProductionSystems.First();
                        if (newProductionRunSupplyModel.EggProductionSystem.Id !=
                            eggProductionSystemToUse.Id)
                        {
                            _messageDialogService.Show("Não permitido", "Erro", MessageDialogButton.OK,
                                MessageDialogIcon.Error);
                            return;
                        }
                    }

                    isNext = true;
                }
            }

            newProductionRunSupplyModel.IsNext = isNext;
            // The new supply goes to the end of its own queue (next or normal) within the scope.
            // For example, existing sort orders 1, 2 and 4 give 5. An empty queue gives
            // DefaultIfEmpty 0, so 1.
            var maxSortOrder = ProductionRunModel.SuppliesInScope(partitions)
                .Where(prs => prs.IsNext == isNext).Select(prs => prs.SortOrder)
                .DefaultIfEmpty(0).Max();
            newProductionRunSupplyModel.SortOrder = maxSortOrder + 1;
            await ExecuteExclusiveAsync(async ct =>
            {
                // Save in database
                await _productionRunService.AddSupplyAsync(ProductionRunModel!.Id!.Value,
                    newProductionRunSupplyModel.GetEntity());

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao adicionar fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Only waiting supplies can be removed. CanRemoveSupply enforces this, since the command
    /// itself only checks that a supply is selected.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveSupply))]
    private async Task RemoveSupply()
    {
        if (SelectedProductionRunSupply == null) return;

        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.RemoveSupplyAsync(ProductionRunModel!.Id!.Value,
                    SelectedProductionRunSupply.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private bool CanRemoveSupply()
    {
        if (SelectedProductionRunSupply == null) return false;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting") return false;
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanMoveSupplyUp))]
    private async Task MoveSupplyUp()
    {
        // The status check is repeated here so that a supply that became active after the
        // CanExecute query is not moved.
        if (SelectedProductionRunSupply == null) return;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting") return;

        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.MoveSupplyUpAsync(ProductionRunModel!.Id!.Value,
                    SelectedProductionRunSupply.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao mover fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// The group is every waiting supply in the run with the same IsNext value as the selected one.
    /// The selected supply can move up unless it has the lowest sort order in that group. For
    /// example, with orders 3, 5 and 7, 3 cannot move up while 5 can.
    /// </summary>
    private bool CanMoveSupplyUp()
    {
        if (SelectedProductionRunSupply == null) return false;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting") return false;

        var prsInGroup = ProductionRunModel.ProductionRunSupplies.Where(s => s.IsNext == SelectedProductionRunSupply.IsNext).Where(s => s.ProductionRunSupplyStatus?.Code == "waiting");
        if (!prsInGroup.Any()) return false;

        var maxSortOrder = prsInGroup.Min(s => s.SortOrder);
        if (maxSortOrder >= SelectedProductionRunSupply.SortOrder) return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanMoveSupplyDown))]
    private async Task MoveSupplyDown()
    {
        if (SelectedProductionRunSupply == null) return;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting") return;

        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.MoveSupplyDownAsync(ProductionRunModel!.Id!.Value,
                    SelectedProductionRunSupply.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao mover fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Mirror of CanMoveSupplyUp: moving down is allowed unless the selected supply has the highest
    /// sort order among waiting supplies with the same IsNext value. With orders 3, 5 and 7, 7
    /// cannot move down.
    /// </summary>
    private bool CanMoveSupplyDown()
    {
        if (SelectedProductionRunSupply == null) return false;
        if (SelectedProductionRunSupply.ProductionRunSupplyStatus?.Code != "waiting") return false;

        var prsInGroup = ProductionRunModel.ProductionRunSupplies.Where(s => s.IsNext == SelectedProductionRunSupply.IsNext).Where(s => s.ProductionRunSupplyStatus?.Code == "waiting");
        if (!prsInGroup.Any()) return false;

        var maxSortOrder = prsInGroup.Max(s => s.SortOrder);
        if (maxSortOrder <= SelectedProductionRunSupply.SortOrder) return false;

        return true;
    }

    /// <summary>
    /// Activation runs four steps inside one exclusive operation. It picks the supply, checks raw
    /// egg replenishment stock, asks for batch confirmation when the current batch must close, and
    /// then activates. In multi-batch mode a selection is required before anything else.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanActivateSupply))]
    private async Task ActivateSupply()
    {
        if (ProductionRunModel.MaxConcurrentBatches > 1 && SelectedProductionRunSupply == null)
            return;

        using var __ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async ct =>
            {
                // 1. Determinar o fornecimento a ativar antes de verificar reposições
                List<EggGraderPartition>? partitions = null;
                ProductionRunSupplyModel? supplyToActivate = null;

                // In single-batch mode the selection is ignored and the first waiting supply of
                // the run is activated.
                if (ProductionRunModel.MaxConcurrentBatches == 1)
                {
                    supplyToActivate = ProductionRunModel.GetFirstWaitingSupply();
                }
                else
                {
                    var supplySelect = SelectedProductionRunSupply ?? ProductionRunModel.GetFirstWaitingSupply();
                    if (supplySelect == null)
                    {
                        _messageDialogService.ShowError("Nenhum fornecimento disponível para ativar.", "");
                        return;
                    }
                    partitions = ProductionRunModel.GetPartitionsForZones(supplySelect.ZoneIds.ToList());
                    if (partitions.Count == 0)
                        throw new Exception("Erro interno - scope inválido.");

                    // The selected supply is used only while it is still waiting. Otherwise the
                    // first waiting supply in the selection's partitions is used, for example when
                    // the selection is the active supply of that scope.
                    supplyToActivate = SelectedProductionRunSupply?.ProductionRunSupplyStatus?.Code == "waiting" ? SelectedProductionRunSupply : ProductionRunModel.GetFirstWaitingSupplyForScope(partitions);
                }

                if (supplyToActivate == null)
                    throw new Exception("Nenhum fornecimento disponível para ativar");

                // 2. Verificar se tem reposições suficientes (apenas para raw eggs)
                if (supplyToActivate.InfeedType.Code == InfeedTypeCode.ExternalMechanism)
                {
                    // Blocks activation when any required replenishment linked to this supply has
                    // stock of zero or less. Distinct makes sure a parent with several lines is
                    // checked once.
                    var anyWithNoInventory = Replenishments
                                            .Select(x => x.Parent)
                                            .Distinct()
                                            .Where(x => x.ProductionRunSupplyIds.Contains(supplyToActivate.Id!.Value))
                                            .Where(x => x.IsRequired)
                                            .Where(x => x.Stock <= 0)
                                            .Any();
                    if (anyWithNoInventory)
                        throw new Exception("Fornecimento insuficiente para iniciar fornecimento");
                }

                // 3. Verificar se há lote bloqueado e se alguma opção exige confirmação
                ProductionBatchModel? currentProductionBatch = null;

                if (ProductionRunModel.MaxConcurrentBatches == 1)
                {
                    currentProductionBatch = ProductionRunModel.ActiveProductionBatches.FirstOrDefault();
                }
                else
                {
                    currentProductionBatch = ProductionRunModel.GetCurrentBatchForScope(partitions);
                }

                if (currentProductionBatch != null)
                {
                    var confPolicy = _terminal?.BatchConfirmationPolicy;
                    if (confPolicy == null)
                        throw new Exception(
                            "Política de confirmação de lote não configurada para este terminal");

                    // Confirmation is asked only when the terminal's policy is not None and the
                    // current batch reports that this supply needs a new batch. Policy Operator
                    // lets the operator confirm in the dialog itself. Returning here leaves the
                    // supply inactive.
                    if (confPolicy != BatchConfirmationPolicy.None &&
                        currentProductionBatch.MustStartNewBatchFor(supplyToActivate))
                    {
                        if (!await WaitForBatchConfirmationAsync(currentProductionBatch,
                                (confPolicy == BatchConfirmationPolicy.Operator)))
                            return;
                    }
                }

                // 4. Ativar o fornecimento
                await ExecuteExclusiveAsync(async ct =>
                {
                    await _productionRunService.ActivateSupplyAsync(ProductionRunModel!.Id!.Value,
                        supplyToActivate.Id!.Value);

                    await RefreshProductionRunAsync();
                }, ct: CancellationToken.None);
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao ativar fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Multi-batch mode needs a selected supply whose zones map to partitions and at least one
    /// waiting supply in that scope. Single-batch mode only needs a waiting supply anywhere in the
    /// run.
    /// </summary>
    private bool CanActivateSupply()
    {
        if (ProductionRunModel.MaxConcurrentBatches > 1)
        {
            if (SelectedProductionRunSupply == null) return false;
            if (SelectedProductionRunSupply.ZoneIds.Count == 0) return false;
            var partitions2 = ProductionRunModel.GetPartitionsForZones(SelectedProductionRunSupply.ZoneIds.ToList());
            if (partitions2.Count == 0) return false;
            var hasAnyWaitingInScope = ProductionRunModel.GetFirstWaitingSupplyForScope(partitions2);
            if (hasAnyWaitingInScope == null) return false;
        }
        else
        {
            if (ProductionRunModel.GetFirstWaitingSupply() == null) return false;
        }
        return true;
    }

    #endregion

    /// <summary>
    /// Flags the batch as awaiting confirmation on the server and then shows the waiting dialog.
    /// Only an explicit false result clears the flag and returns false. A true or null result
    /// returns true and leaves the flag set. canConfirmLocally is true when the policy is Operator.
    /// </summary>
    private async Task<bool> WaitForBatchConfirmationAsync(ProductionBatchModel productionBatch,
        bool canConfirmLocally)
    {
        await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value,
            productionBatch.Id!.Value, true);

        var window = new ProductionBatchWaitingForConfirmationDialog(ProductionRunModel.Id!.Value, productionBatch.Id!.Value,
            canConfirmLocally);
        var dialogResult = window.ShowDialog();
        if (dialogResult != null && !dialogResult.Value)
        {
            await _productionRunService.SetBatchAwaitingConfirmationAsync(ProductionRunModel.Id!.Value,
                productionBatch.Id!.Value, false);

            return false;
        }

        return true;
    }

    #region ProductionBatch

    /// <summary>
    /// Confirmation is requested only when the policy is not None and some supply or product batch
    /// of this batch has output. A batch with no output finishes straight away. A declined
    /// confirmation returns without finishing.
    /// </summary>
    [RelayCommand]
    private async Task FinishBatch(ProductionBatchModel productionBatch)
    {
        using var _ = SuppressExternalRefresh();
        try
        {
            await ExecuteExclusiveAsync(async ct =>
            {
                // Se a política não for None e houver output, inicie o processo de confirmação
                var confPolicy = _terminal?.BatchConfirmationPolicy;
                if (confPolicy == null)
                    throw new Exception("Política de confirmação de lote não configurada para este terminal");

                if (confPolicy != BatchConfirmationPolicy.None &&
                    (productionBatch.HasAnyProductionRunSupplyBatchWithOutput ||
                     productionBatch.HasAnyProductionRunProductBatchWithOutput))
                {
                    if (!await WaitForBatchConfirmationAsync(productionBatch,
                            (confPolicy == BatchConfirmationPolicy.Operator)))
                        return;
                }

                await _productionRunService.FinishBatchAsync(ProductionRunModel!.Id!.Value, productionBatch.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao remover fornecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }

        #endregion

    }

    /// <summary>
    /// A scan that matches the handling unit identifier of an already placed replenishment line
    /// returns that line. Any other scan is looked up as a label code and added as a new
    /// replenishment. The same barcode therefore toggles between placing and returning.
    /// </summary>
    protected async Task ProcessBarcodeReplenishments(string barcodeText)
    {
        //  Procurar por replenishment já colcoado
        var productionReplenishmentLine = Replenishments
            .Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
            .FirstOrDefault(l => l.StockLevel!.HandlingUnit.HandlingUnitIdentifier == barcodeText);

        if (productionReplenishmentLine != null)
        {
            await ReturnReplenishmentCore(productionReplenishmentLine);
            return;
        }

        // Procurar stock level da unidade de logística
        await TryLoadLocalProduct(barcodeText);
    }

    /// <summary>
    /// Returns a placed handling unit to the location it came from. The origin is read from the
    /// stock history. The first line in its parent's queue cannot be returned while a linked supply
    /// is active or a linked product is in progress, and only that line lets the operator choose a
    /// partial quantity. Any other line returns its full quantity.
    /// </summary>
    protected async Task ReturnReplenishmentCore(ProductionReplenishmentLineModel productionReplenishmentLine)
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (productionReplenishmentLine.StockLevel == null)
            {
                _messageDialogService.Show("Erro interno - stock level não encontrado", "Erro Interno",
                    MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            var stockLevel = productionReplenishmentLine.StockLevel;

            var productionReplenishment = productionReplenishmentLine.Parent;

            if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
            {
                foreach (var productionRunSupplyId in productionReplenishment.ProductionRunSupplyIds)
                {
                    var ps = ProductionRunModel.ProductionRunSupplies
                        .FirstOrDefault(prp => prp.Id == productionRunSupplyId);
                    if (ps != null)
                    {
                        if (ps.ProductionRunSupplyStatus?.Code == "active")
                        {
                            _messageDialogService.Show(
                                "Não é possível devolver este abastecimento: O fornecimento " +
                                ps.EggOrigin?.SupplierName + " está produção", "Erro", MessageDialogButton.OK,
                                MessageDialogIcon.Error);
                            return;
                        }
                    }
                }

                foreach (var productionRunProductId in productionReplenishment.ProductionRunProductIds)
                {
                    var pp = ProductionRunModel.ProductionRunProducts
                        .FirstOrDefault(prp => prp.Id == productionRunProductId);
                    if (pp != null)
                    {
                        if (pp.ProductionState?.Code == "inProgress")
                        {
                            _messageDialogService.Show(
                                "Não é possível devolver este abastecimento: O produto " + pp.Product?.Name +
                                " está produção", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                            return;
                        }
                    }
                }
            }

            // Find where stock level was allocated
            var mvs = await _inventoryService.GetStockHistoryAsync(new InventoryFilter
            {
                HandlingUnitIds = new List<Guid>(1) { stockLevel.HandlingUnit.Id!.Value },
                LotId = stockLevel.Lot?.Id,
                ProductIds = new List<Guid>(1) { stockLevel.Product.Id!.Value }
            });

            // At least two movements are needed: the one that brought the stock here and an
            // earlier one at the origin. With zero or one, the origin cannot be found.
            if (mvs.Count <= 1)
            {
                _messageDialogService.Show("Erro interno - não é possível determinar o local de origem",
                    "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            // The latest movement must be at the stock level's current location. If it is not, the
            // history and the stock level disagree and nothing is moved.
            var locationId = mvs.Last().LocationId;
            if (locationId != stockLevel.Location.Id)
            {
                _messageDialogService.Show("Erro interno - descrepancia de local de stock",
                    "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            // The origin is the latest outflow from any location other than the current one. The
            // stock is sent back there.
            var mv = mvs.LastOrDefault(m => m.LocationId != stockLevel.Location.Id &&
                                            m.Direction == StockMovementDirection.Outflow);
            if (mv == null)
            {
                _messageDialogService.Show("Erro interno - não é possível determinar o local de origem",
                    "Erro Interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                return;
            }

            var destinationLocation = mv.Location;

            var quantity = stockLevel.Quantity;
            if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
            {
                var window = new ProductionReturnReplenishmentDialog(stockLevel,
                    destinationLocation, stockLevel.Quantity);
                if (window.ShowDialog() == null || window.Result == null) return;

                var q = window.Result.Value.Item2;
                // The entered quantity must be between 0 and the stock quantity. For example, with
                // 40 in stock, an entry of 50 cancels the return without a message.
                if (q < 0 || q > stockLevel.Quantity) return;

                quantity = q;
            }

            await ExecuteExclusiveAsync(async ct =>
            {
                // Save in database
                await _productionRunService.ReturnReplenishmentAsync(ProductionRunModel!.Id!.Value,
                    StockLevelReference.FromStockLevel(stockLevel), quantity, destinationLocation!.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);

            _toastManager.Show("Movimento de saida realizado com sucesso.", "Successo");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao devolver abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Adds a scanned handling unit as a replenishment. This works only when exactly one of its
    /// stock levels has Available greater than zero. None or several shows a toast and returns
    /// false. The full Quantity of that stock level is sent, and true means it was added.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText)
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
            if (handlingUnit == null) return false;

            // find stock level
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                HandlingUnitIds = new List<Guid>(1) { handlingUnit.Id!.Value }
            }, true);

            var stockLevelsFiltered = stockLevels.Where(sl => sl.Available > 0).ToList();
            if (stockLevelsFiltered.Count == 0)
            {
                _toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}",
                    "Erro");
                return false;
            }

            if (stockLevelsFiltered.Count > 1)
            {
                _toastManager.ShowError($"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", "Erro");
                return false;
            }

            var stockLevel = stockLevelsFiltered.First();

            await ExecuteExclusiveAsync(async ct =>
            {
                // Save in database
                await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value,
                    StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);

            _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo");

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao dar entrada de abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
            return false;
        }
    }

    /// <summary>
    /// A double click on an empty line of a required replenishment adds stock, and a double click
    /// on a filled line returns it. Lines that are not required do nothing.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task ReplenishmentsGridDoubleClick()
    {
        if (SelectedReplenishment == null) return;
        if (!SelectedReplenishment.Parent.IsRequired) return;

        if (SelectedReplenishment.StockLevel == null)
        {
            await AddReplenishment();
        }
        else
        {
            await ReturnReplenishment();
        }
    }

    /// <summary>
    /// Builds the stock search filter for the selected replenishment's product. Stock in the run's
    /// origin location is excluded, the search stays in the same building, and only stock on
    /// handling units is listed. The stock chosen in the dialog is then added with its full
    /// quantity.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddReplenishment))]
    private async Task AddReplenishment()
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            if (SelectedReplenishment == null) return;
            if (!SelectedReplenishment.Parent.IsRequired) return;

            var inventoryFilter = new InventoryFilter
            {
                ProductIds = new List<Guid>(1) { SelectedReplenishment.Parent.Product.Id!.Value },
                ExcludedLocationIds = new List<Guid>(1) { ProductionRunModel.OriginLocationId!.Value },
                BuildingId = ProductionRunModel.OriginLocation.ParentId,
                HasHandlingUnit = true
            };

            if (!string.IsNullOrWhiteSpace(SelectedReplenishment.Parent.EggProducerCode))
                inventoryFilter.EggProducerCode = SelectedReplenishment.Parent.EggProducerCode;

            // For raw eggs, all supplies linked to the replenishment must share one producer code.
            // The filter uses that code and the earliest lay date among them. For example, lay
            // dates on the 3rd and 5th give a minimum of the 3rd.
            if (SelectedReplenishment.Parent.Product.ProductType.Code == "rawegg")
            {
                var relevantSupplyIds = SelectedReplenishment.Parent.ProductionRunSupplyIds;
                if (relevantSupplyIds.Count == 0)
                    throw new Exception("Erro interno - relevantSupplyIds.Count == 0");

                var relevantSupplies = ProductionRunModel.ProductionRunSupplies
                    .Where(x => relevantSupplyIds.Contains(x.Id!.Value)).ToList();
                if (relevantSupplies.Count == 0)
                    throw new Exception("Erro interno - relevantSupplies.Count == 0");

                var eggProducerCodes = relevantSupplies.Select(s => s.EggProducerSite.Code).Distinct()
                    .ToList();
                if (eggProducerCodes.Count == 0)
                    throw new Exception("Erro interno - eggProducerCodes.Count == 0");
                if (eggProducerCodes.Count > 1)
                    throw new Exception("Erro interno - eggProducerCodes.Count > 0");

                var eggProducerCode = eggProducerCodes.First();
                var minLayDate = relevantSupplies.Min(s => s.LayDate);

                inventoryFilter.EggProducerCode = eggProducerCode;
                inventoryFilter.MinLayingDate = minLayDate;
            }

            // Show all stock and allocate
            var window = new StockLevelSearchDialog(inventoryFilter, false);
            var dialogResult = window.ShowDialog();
            if (dialogResult == null || window.Result == null) return;

            var stockLevel = window.Result;

            await ExecuteExclusiveAsync(async ct =>
            {
                // Save in database
                await _productionRunService.AddReplenishmentAsync(ProductionRunModel.Id!.Value,
                    StockLevelReference.FromStockLevel(stockLevel), stockLevel.Quantity);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);

            _toastManager.Show("Movimento de entrada realizado com sucesso.", "Successo");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao dar entrada de abastecimento");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    private bool CanAddReplenishment()
    {
        if (SelectedReplenishment == null) return false;
        if (!SelectedReplenishment.Parent.IsRequired) return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanReturnReplenishment))]
    private async Task ReturnReplenishment()
    {
        var productionReplenishmentLine = SelectedReplenishment;
        if (productionReplenishmentLine == null) return;
        if (productionReplenishmentLine.StockLevel == null) return;

        await ReturnReplenishmentCore(productionReplenishmentLine);
    }

    private bool CanReturnReplenishment()
    {
        if (SelectedReplenishment == null) return false;

        if (SelectedReplenishment.StockLevel == null) return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanReturnAllReplenishments))]
    private async Task ReturnAllReplenishments()
    {
        try
        {
            using var _ = SuppressExternalRefresh();

            await ExecuteExclusiveAsync(async ct =>
            {
                await _productionRunService.ReturnAllReplenishmentsAsync(ProductionRunModel.Id!.Value);

                await RefreshProductionRunAsync();
            }, ct: CancellationToken.None);

            _toastManager.Show("Operação realizada com sucesso.", "Successo");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao retornar todos os abastecimentos");
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Always enabled. The service decides what there is to return.
    /// </summary>
    private static bool CanReturnAllReplenishments()
    {
        return true;
    }

    #region Consumables

    /// <summary>
    /// Loads a scanned handling unit into the selected consumable's equipment slot. The
    /// consumable's product must have an operational unit. As with replenishments, exactly one
    /// stock level of that product with available quantity must be on the unit. The toast text is
    /// chosen before loading, from whether a consumable was already loaded.
    /// </summary>
    protected async Task ProcessBarcodeConsumables(string barcodeText)
    {
        if (ProductionRunModel.EggGrader?.Id == null) return;

        var consumable = SelectedConsumable;
        if (consumable == null) return;

        if (consumable.Product.OperationalUOMId == null)
        {
            _messageDialogService.ShowError("Unidade operacional não definida", "");
            return;
        }

        {
            var handlingUnit = await _handlingUnitService.FindByLabelCodeAsync(barcodeText);
            if (handlingUnit == null)
                return;

            var inventoryFilter = new InventoryFilter
            {
                ProductIds = new List<Guid>(1) { consumable.Product.Id!.Value },
                HandlingUnitIds = new List<Guid>(1) { handlingUnit.Id!.Value },
            };

            var stockLevels = await _inventoryService.GetStockLevelsAsync(inventoryFilter, true);
            var stockLevelsFiltered = stockLevels.Where(sl => sl.Available > 0).ToList();
            if (stockLevelsFiltered.Count == 0)
            {
                _toastManager.ShowError($"Nenhum stock disponível neste volume {handlingUnit.HandlingUnitIdentifier}",
                    "Erro");
                return;
            }

            if (stockLevelsFiltered.Count > 1)
            {
                _toastManager.ShowError(
                    $"Mais de um stock disponível neste volume: {handlingUnit.HandlingUnitIdentifier}", "Erro");
                return;
            }

            var stockLevel = stockLevelsFiltered.First();
            var message = consumable.IsLoaded  ? "Consumível trocado." : "Consumível instalado.";

            await ExecuteExclusiveAsync(async ct =>
            {
                await _eggGraderService.LoadConsumableAsync(ProductionRunModel.EggGrader.Id.Value,
                    consumable.EggGraderEquipment.Id!.Value, StockLevelReference.FromStockLevel(stockLevel));
            }, ct: CancellationToken.None);

            await RefreshConsumables();
            _toastManager.Show(message, "Successo");
        }
    }

    /// <summary>
    /// Opens the stock search for the consumable's product within the origin location's building.
    /// It returns null when the product has no operational unit or the dialog is cancelled, and
    /// callers then stop.
    /// </summary>
    private StockLevel? SearchForConsumableStockLevel(ConsumableModel consumable)
    {
        if (consumable.Product.OperationalUOMId == null)
        {
            _messageDialogService.ShowError("Unidade operacional não definida", "");
            return default!;
        }

        var inventoryFilter = new InventoryFilter
        {
            ProductIds = new List<Guid> { consumable.Product.Id!.Value },
            BuildingId = ProductionRunModel.OriginLocation.ParentId,
        };

        var window = new StockLevelSearchDialog(inventoryFilter, false);
        var dialogResult = window.ShowDialog();
        if (dialogResult == null || window.Result == null) return default!;

        return window.Result;
    }

    /// <summary>
    /// Loaded consumables are swapped and empty ones are loaded. Both paths call the same service
    /// method and differ only in the success message.
    /// </summary>
    [RelayCommand]
    private async Task ConsumablesGridDoubleClick()
    {
        if (ProductionRunModel.EggGrader?.Id == null) return;

        var consumable = SelectedConsumable;
        if (consumable == null) return;

        if (consumable.IsLoaded)
            await SwapConsumable();
        else
            await LoadConsumable();
    }

    [RelayCommand(CanExecute = nameof(CanLoadConsumable))]
    private async Task LoadConsumable()
    {
        if (ProductionRunModel.EggGrader?.Id == null) return;

        var consumable = SelectedConsumable;
        if (consumable == null) return;

        var stockLevel = SearchForConsumableStockLevel(consumable);
        if (stockLevel == null) return;

        await ExecuteExclusiveAsync(async ct =>
        {
            await _eggGraderService.LoadConsumableAsync(ProductionRunModel.EggGrader.Id.Value,
                consumable.EggGraderEquipment.Id!.Value, StockLevelReference.FromStockLevel(stockLevel));

        }, ct: CancellationToken.None);

        await RefreshConsumables();

        _messageDialogService.Show("Consumível instalado.", "Sucesso", MessageDialogButton.OK,
            MessageDialogIcon.Success);
    }

    private bool CanLoadConsumable()
    {
        if (SelectedConsumable == null) return false;
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSwapConsumable))]
    private async Task SwapConsumable()
    {
        if (ProductionRunModel.EggGrader?.Id == null) return;

        var consumable = SelectedConsumable;
        if (consumable == null) return;

        var stockLevel = SearchForConsumableStockLevel(consumable);
        if (stockLevel == null) return;

        await ExecuteExclusiveAsync(async ct =>
        {
            await _eggGraderService.LoadConsumableAsync(ProductionRunModel.EggGrader.Id.Value,
                consumable.EggGraderEquipment.Id!.Value, StockLevelReference.FromStockLevel(stockLevel));

        }, ct: CancellationToken.None);

        await RefreshConsumables();

        _messageDialogService.Show("Consumível trocado.", "Sucesso", MessageDialogButton.OK,
            MessageDialogIcon.Success);
    }

    private bool CanSwapConsumable()
    {
        if (SelectedConsumable == null) return false;
        return true;
    }

    #endregion

    /// <summary>
    /// Saves a clone of the new run, so the entity passed in is not the instance given to the
    /// service. It returns the id set inside the exclusive operation.
    /// </summary>
    private async Task<Guid> SaveEntityAsync(ProductionRun productionRun)
    {
        Guid? savedId = null;

        using var _ = SuppressExternalRefresh();
        await ExecuteExclusiveAsync(async ct =>
        {
            var id = await _productionRunService.SaveAsync(productionRun.GetClone());
            
            savedId = id;
        }, ct: CancellationToken.None);

        return savedId!.Value;
    }

    /// <summary>
    /// Saves a clone of the current model's entity. The returned id is written back on the UI
    /// thread because the entity belongs to the bound model. The run is reloaded only when refresh
    /// is requested and an id came back.
    /// </summary>
    private async Task SaveAsync(bool refresh = false)
    {
        using var _ = SuppressExternalRefresh();

        var productionRun = ProductionRunModel!.GetEntity();

        Guid? savedId = null;

        await ExecuteExclusiveAsync(async ct =>
        {
            var id = await _productionRunService.SaveAsync(productionRun.GetClone());
            
            savedId = id;
        }, ct: CancellationToken.None);

        _uiThreadHelper.RunOnUIThread(() =>
        {
            productionRun.Id = savedId;
        });

        if (refresh && savedId != null)
        {
            await RefreshProductionRunAsync();
        }
    }
}

#endregion
