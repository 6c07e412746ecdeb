/*
 * Backs a dialog for creating or editing a product's mapping to a handling unit type and unit of
 * measure. The constructor gets its services from the service locator and wraps any given entity
 * in an editable model. It then starts loading the two lookup lists without awaiting, so it
 * returns before they are filled. After loading, an existing mapping has its selections matched by
 * id and a new one defaults to the first entries. Save validates the model and raises RequestClose
 * with true and the built entity, while Cancel raises it with false and null.
 */
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductHandlingUnitTypeMappingDetailVM : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
    {
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUOMService _uomService;

        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        private ProductHandlingUnitTypeMappingModel productHandlingUnitTypeMappingModel = new ProductHandlingUnitTypeMappingModel();

        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        private List<HandlingUnitType> handlingUnitTypes = new List<HandlingUnitType>();

        [CommunityToolkit.Mvvm.ComponentModel.ObservableProperty]
        private List<UOM> uoms = new List<UOM>();

        public Window Window { get; set; }
        /// <summary>
        /// The flag tells the listener whether the user confirmed; the mapping is the built entity
        /// on save and null on cancel.
        /// </summary>
        public event Action<bool, ProductHandlingUnitTypeMapping> RequestClose;

        public ProductHandlingUnitTypeMappingDetailVM(
            ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping = null)
        {
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();

            if (productHandlingUnitTypeMapping != null)
            {
                // Without an entity, the empty model from the field initializer is kept.
                ProductHandlingUnitTypeMappingModel = new ProductHandlingUnitTypeMappingModel(productHandlingUnitTypeMapping);
            }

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
                // A load failure only shows a warning and setup continues, so a list that was not
                // loaded stays empty and its selection below becomes null.
                _messageDialogService.Show("Erro ao carregar dados: " + ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Warning);
            }
            

            // For an existing mapping, a stored id that matches no loaded item leaves that
            // selection null, which Validate later rejects.
            if (ProductHandlingUnitTypeMappingModel.Id.HasValue)
            {
                ProductHandlingUnitTypeMappingModel.HandlingUnitType = HandlingUnitTypes.FirstOrDefault(hut => hut.Id == ProductHandlingUnitTypeMappingModel.HandlingUnitTypeId);
                ProductHandlingUnitTypeMappingModel.UOM = Uoms.FirstOrDefault(uom => uom.Id == ProductHandlingUnitTypeMappingModel.UOMId);
            }
            else
            {
                // For a new mapping, FirstOrDefault gives null when a list is empty.
                ProductHandlingUnitTypeMappingModel.HandlingUnitType = HandlingUnitTypes.FirstOrDefault();
                ProductHandlingUnitTypeMappingModel.UOM = Uoms.FirstOrDefault();
            }
            

            await Task.CompletedTask;
        }

        protected async Task RefreshDataAsync()
        {
            // Assigning through the generated properties raises change notifications, so bound
            // lists refresh.
            HandlingUnitTypes = await _handlingUnitTypeService.GetAllAsync(null, false);
            Uoms = await _uomService.GetAllAsync(null, null, null, false);
        }

        protected bool Validate()
        {
            // Checks run in order and stop at the first failure, so only one message appears per
            // attempt; only a quantity of exactly zero is rejected here.
            if (ProductHandlingUnitTypeMappingModel.Quantity == 0 )
            {   
                _messageDialogService.Show("Quantidade inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if(ProductHandlingUnitTypeMappingModel.HandlingUnitType is null )
            {
                _messageDialogService.Show("Unidade de Manuseamento inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            if(ProductHandlingUnitTypeMappingModel.UOM is null)
            {
                _messageDialogService.Show("Unidade de Medida inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }

            return true;
        }

        [RelayCommand]
        private void Save()
        {
            if (!Validate())
                return;
            // The entity is built from the model only after every check has passed.
            RequestClose?.Invoke(true, ProductHandlingUnitTypeMappingModel.GetEntity());
        }

        [RelayCommand]
        private void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }
    }
}
