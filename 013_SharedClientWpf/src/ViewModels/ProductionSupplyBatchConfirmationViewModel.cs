/*
 * The view model backs a dialog that confirms one production-run supply batch. On start it finds
 * the egg production system from the batch, or else from the supply, loads that system's raw egg
 * products with defects, and keeps the products whose defect codes are "dirty" and "cracked" along
 * with their current units. If any of these is missing, it shows an error and raises RequestClose
 * with false. Confirm sends the batch's cracked and dirty quantities to the production run service
 * and closes with true on success; Cancel closes with false.
 */
using System.Text;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Enums;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels
{
    public partial class ProductionSupplyBatchConfirmationViewModel : Shared.Client.ViewModels.ViewModelBase
    {
        /// <summary>
        /// The argument is true only after a successful confirm and false otherwise. Handlers must
        /// be attached before InitializeAsync runs, or a failed start closes nothing, because every
        /// raise is null-conditional.
        /// </summary>
        public event Action<bool> RequestClose;

        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductionRunService _productionRunService;
        private readonly IProductService _productService;

        [ObservableProperty]
        private ProductionRunSupplyBatchModel productionRunSupplyBatch;

        [ObservableProperty]
        private ProductModel dirtyProduct;
        [ObservableProperty]
        private UOM dirtyProductUom;

        [ObservableProperty]
        private ProductModel crackedProduct;
        [ObservableProperty]
        private UOM crackedProductUom;

        public ProductionSupplyBatchConfirmationViewModel(ProductionRunSupplyBatchModel productionRunSupplyBatch) : base()
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            // The batch is kept as given, and Confirm later reads its ids and quantities.
            ProductionRunSupplyBatch = productionRunSupplyBatch;
        }

        protected override async Task InitializeAsync()
        {
            IsBusy = true;
            try
            {
                // The batch's production system wins, and the supply's system is used only when
                // the batch or its system is null.
                var productionSystem = ProductionRunSupplyBatch.ProductionBatch?.EggProductionSystem ?? ProductionRunSupplyBatch.ProductionRunSupply?.EggProductionSystem;
                if (productionSystem is null)
                {
                    _messageDialogService.ShowError(
                        "Erro interno: Não foi possivel obter o Modo de Produção",
                        ""
                        );
                    RequestClose?.Invoke(false);
                    return;
                }
                var products = await _productService.GetRawEggProductsWithDefectAsync(productionSystem.Id.Value, Shared.Common.Util.ProductUtil.MinimalIncludes);
                // Products without a defect are skipped, and if several share a code, the first in
                // the returned order is used.
                var dirtyProduct = products.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "dirty");
                if (dirtyProduct is null)
                {
                    _messageDialogService.ShowError(
                        "Erro interno: Não foi possivel identificar o produto de Ovos Sujos",
                        ""
                        );
                    RequestClose?.Invoke(false);
                    return;
                }
                var crackedProduct = products.FirstOrDefault(p => p.EggDefect != null && p.EggDefect.Code == "cracked");
                if (crackedProduct is null)
                {
                    _messageDialogService.ShowError(
                        "Erro interno: Não foi possivel identificar o produto de Ovos Fissurados",
                        ""
                        );
                    RequestClose?.Invoke(false);
                    return;
                }

                DirtyProduct = new ProductModel(dirtyProduct);
                CrackedProduct = new ProductModel(crackedProduct);
                // The unit is the available UOM whose Id matches the product's own UOM, or null if
                // none matches.
                DirtyProductUom =  DirtyProduct.AvailableUoms.FirstOrDefault(pu => pu.Id == DirtyProduct.UOM.Id);
                CrackedProductUom = CrackedProduct.AvailableUoms.FirstOrDefault(pu => pu.Id == CrackedProduct.UOM.Id);

                await RefreshData();
            }
            catch (Exception ex)
            {
                // Any exception during loading is shown and closes the dialog with false, and the
                // finally block clears IsBusy on every path, early returns included.
                _messageDialogService.Show(ex.Message, $"Erro interno ao iniciar: {ex.Message}", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke(false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        protected async static Task RefreshData()
        {
            await Task.WhenAll();
        }

        protected static async Task<bool> Validate()
        {
            return await Task.FromResult(true);
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke(false);
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // Confirm goes on only when Validate yields true.
            if (!await Validate()) return;
            IsBusy = true;
            try
            {
                // The run id comes from the supply, while the batch id and supply-batch id come
                // from the batch itself, and the cracked quantity is passed before the dirty one.
                await _productionRunService.ConfirmSupplyBatchAsync(
                    ProductionRunSupplyBatch.ProductionRunSupply.ProductionRunId.Value,
                    ProductionRunSupplyBatch.ProductionBatch.Id.Value,
                    ProductionRunSupplyBatch.Id.Value,
                    ProductionRunSupplyBatch.CrackedQuantity,
                    ProductionRunSupplyBatch.DirtyQuantity
                );
                RequestClose?.Invoke(true);
            }
            catch (Exception ex)
            {
                // Walks the InnerException chain and puts one message per line, outermost first,
                // so nested causes are shown. On failure the dialog stays open because
                // RequestClose is not raised.
                StringBuilder sb = new StringBuilder();
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + sb, "Erro");
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
