/*
 * Edits one customer address in a dialog, either a new one or a supplied one, and hands the
 * resulting entity back through RequestClose. The constructor gets its services from the
 * ServiceLocator and starts InitializeAsync without awaiting it. That method loads the countries
 * first, then builds the model from the given address or from a fresh ShippingAndBilling address.
 * A change to the model's IsChanged re-evaluates Save's CanExecute, so Save is enabled only after
 * an edit. Save rebuilds the entity, validates it and closes with true only when it is valid; a
 * failed load logs, shows an error and closes with false.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class CustomerShippingAddressDetailVM : ObservableObject
    {
        private readonly ICountryService _countryService;
        private readonly Microsoft.Extensions.Logging.ILogger<CustomerShippingAddressDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly CustomerAddressValidator _customerShippingAddressValidator = new CustomerAddressValidator();
        public Window? Window { get; set; }

        public event Action<bool, CustomerAddress?>? RequestClose;

        #region Properties
        /// <summary>
        /// Replaced whole by LoadCustomerAddress; bound views follow through the generated property
        /// change notification.
        /// </summary>
        [ObservableProperty]
        private CustomerAddressModel _customerAddressModel = new CustomerAddressModel();

        [ObservableProperty]
        private ObservableCollection<Country> _countries = new ObservableCollection<Country>();

        #endregion
        public CustomerShippingAddressDetailVM(CustomerAddress? customerShippingAddress = null)
        {
            _countryService = ServiceLocator.GetRequiredService<ICountryService>();
            _logger = ServiceLocator.GetRequiredService<Microsoft.Extensions.Logging.ILogger<CustomerShippingAddressDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            // Not awaited, so the constructor returns before the countries and the model are
            // ready, and the default empty model stays bound until then.
            InitializeAsync(customerShippingAddress);
        }

        private async Task InitializeAsync(CustomerAddress? customerAddress)
        {
            try
            {
                // Primeiro, carrega os países disponíveis
                await RefreshDataAsync();

                // Depois, inicializa o modelo apropriado
                if (customerAddress == null)
                {
                    PrepareNewCustomerAddress();
                }
                else
                {
                    LoadCustomerAddress(customerAddress);
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error initializing CustomerShippingAddressDetailVM");
                _messageDialogService.ShowError("Erro ao carregar Morada de Entrega", "Erro");
                // Closing with false and null lets the host treat a failed load like a cancel.
                RequestClose?.Invoke(false, null);
            }
        }

        // Refresh dos dados auxiliares
        public async Task RefreshDataAsync()
        {
            // The task is started before Task.WhenAll awaits it, so any loads started here run
            // concurrently; only countries are loaded now.
            var countriesTask = RefreshCountriesAsync();

            await Task.WhenAll(countriesTask);
        }

        private async Task RefreshCountriesAsync()
        {
            var countries = await _countryService.GetAllAsync();

            // Cleared and refilled on the UI thread because Countries is bound.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Countries.Clear();
                foreach (var um in countries)
                {
                    Countries.Add(um);
                }
            });
        }

        private void PrepareNewCustomerAddress()
        {
            // New addresses start with the ShippingAndBilling type code.
            var newCustomerShippingAddress = new CustomerAddress
            {
                CustomerAddressTypeCode = Shared.Common.Enums.CustomerAddressTypeCode.ShippingAndBilling
            };

            LoadCustomerAddress(newCustomerShippingAddress);
        }

        private void LoadCustomerAddress(CustomerAddress customerShippingAddress)
        {
            // IsChanged is forced to false after building from the entity, so Save starts disabled
            // until the user edits something.
            CustomerAddressModel = new CustomerAddressModel(customerShippingAddress) { IsChanged = false };
            // Each load creates a new model instance, so the handler is attached to that instance.
            CustomerAddressModel.PropertyChanged += CustomerAddressModel_PropertyChanged;

        }

        private void CustomerAddressModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only IsChanged feeds CanSave, so other property changes are ignored.
            if (e.PropertyName == "IsChanged")
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        protected bool Validate(CustomerAddress customerShippingAddress)
        {
            // Uses the static Validate on the validator type; on failure its Reason is shown and
            // false is returned.
            var validationResult = Shared.Common.Validators.CustomerAddressValidator.Validate(customerShippingAddress);
            if (!validationResult.IsValid)
            {
                _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        private void Save()
        {
            // The entity is built from the current model values, so validation and the close
            // result both see the edits.
            var customerShippingAddress = CustomerAddressModel.GetEntity();

            if (!Validate(customerShippingAddress))
                return;

            RequestClose?.Invoke(true, customerShippingAddress);
        }

        private bool CanSave()
        {
            // Save is enabled only while the model reports a change.
            return CustomerAddressModel.IsChanged;
        }

        [RelayCommand]
        private void Cancel()
        {
            // Closes with false and null, the same result as a failed initialization.
            RequestClose?.Invoke(false, null);
        }
    }
}
