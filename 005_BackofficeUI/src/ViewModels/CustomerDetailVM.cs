/*
 * View model for a customer detail window. It loads the country list first, then either builds a
 * blank active customer or loads a stored one with its addresses. All editing goes through a
 * CustomerModel wrapper: each load, save, duplicate or delete replaces that wrapper, and
 * OnCustomerModelChanged moves the PropertyChanged subscription so the wrapper's IsChanged keeps
 * driving the Save command. Commands cover VIES VAT lookup, shipping-address editing through
 * dialogs, validation and saving, deletion, duplication and first/next/previous/last navigation.
 * Services come from the service locator, and start-up runs without being awaited, so it reports
 * its own errors.
 */
using Backoffice.Services;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class CustomerDetailVM : ObservableObject
    {
        private readonly ICustomerService _customerService;
        private readonly ICountryService _countryService;
        private readonly ILogger<CustomerDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly VIESService _viesService;

        /// <summary>
        /// Used only by ValidateInputs for field-level rules; the code uniqueness check is done
        /// separately against the database.
        /// </summary>
        private readonly CustomerValidator _customerValidator = new CustomerValidator();

        /// <summary>
        /// Set by the view and used as Owner for every dialog opened here, so the dialogs open over
        /// this window; it may still be null when a dialog opens.
        /// </summary>
        public Window? Window { get; set; }
        /// <summary>
        /// Raised by Cancel and when start-up fails; subscribers decide how the window actually
        /// closes.
        /// </summary>
        public event Action? RequestClose;

        // -------------------------------------------------------------
        // PROPRIEDADES OBSERVABLE
        // -------------------------------------------------------------
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private CustomerModel customerModel = new();

        /// <summary>
        /// Filled by RefreshCountriesAsync; PrepareNewCustomer looks up its default country here,
        /// so this list has to be loaded before a new customer is prepared.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<Country> countries = new();

        /// <summary>
        /// Bound to the address grid; any change re-evaluates Edit and Remove, which are enabled
        /// only while this is not null.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCustomerShippingAddressCommand))]
        [NotifyCanExecuteChangedFor(nameof(RemoveCustomerShippingAddressCommand))]
        private CustomerAddressModel? selectedCustomerShippingAddress;

        // -------------------------------------------------------------
        // CONSTRUTOR
        // -------------------------------------------------------------
        public CustomerDetailVM(Guid? customerId = null)
        {
            _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
            _countryService = ServiceLocator.GetRequiredService<ICountryService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<CustomerDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _viesService = ServiceLocator.GetRequiredService<VIESService>();

            // Constructors cannot await, so the task is discarded; InitializeAsync wraps all of
            // its work in try/catch, so its errors surface as a dialog rather than through this
            // task.
            _ = InitializeAsync(customerId); 
        }

        // -------------------------------------------------------------
        // INICIALIZAÇÃO E DATA
        // -------------------------------------------------------------
        private async Task InitializeAsync(Guid? customerId)
        {
            try
            {
                // Countries come first so that PrepareNewCustomer, and the country pickers bound
                // to the loaded customer, have a list to work with.
                await RefreshDataAsync();

                if (!customerId.HasValue)
                {
                    PrepareNewCustomer();
                    return;
                }
                await LoadCustomerAsync(customerId.Value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar cliente");
                _messageDialogService.ShowError("Erro ao carregar cliente: " + ex.Message, "Erro");
                // After logging and showing the error, the window is asked to close instead of
                // staying open on an empty or partly loaded customer.
                RequestClose?.Invoke();
            }
        }

        private async Task RefreshDataAsync()
        {
            await Task.WhenAll(RefreshCountriesAsync());
        }

        private async Task RefreshCountriesAsync()
        {
            var countries = await _countryService.GetAllAsync();
            // The collection is bound to the UI, so it is changed on the UI thread; Clear then Add
            // keeps the same collection instance the bindings already hold.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Countries.Clear();
                foreach (var country in countries)
                    Countries.Add(country);
            });
        }

        /// <summary>
        /// Uses the "PT" entry when the country list has one, otherwise Country stays null.
        /// Assigning a new model resets change tracking and runs OnCustomerModelChanged.
        /// </summary>
        private void PrepareNewCustomer()
        {
            // Realiza a configuração base de país e ativo
            CustomerModel = new CustomerModel(new Customer
            {
                Country = Countries.FirstOrDefault(x => x.Iso2 == "PT"),
                IsActive = true
            });
        }

        private void DuplicateCustomer()
        {
            // Marca a entidade como novo registo (Id = null) para ser tratada como Insert
            var customer = CustomerModel.GetEntity();
            // With Id null, Save shows "Registo Criado!", treating the record as an insert. For
            // example, "Acme" becomes "Acme (copia)". Code and VatNumber are cleared so they must
            // be entered again, and ValidateDatabase will check the new code.
            customer.Id = null;
            customer.Name = customer.Name + " (copia)";
            customer.Code = string.Empty;
            customer.VatNumber = string.Empty;

            // Reinicia os Ids do shipping addresses que serão Inserts na base de dados
            foreach(var a in customer.CustomerAddresses ?? new List<CustomerAddress>())
            {
                // Address Ids are cleared too, so each address is saved as a new row; a null
                // address list is iterated as an empty one.
                a.Id = null;
            }

            CustomerModel = new CustomerModel(customer);
        }

        private async Task LoadCustomerAsync(Guid customerId)
        {
            // Loads the country, the addresses and each address's own country; the nested path is
            // built as "CustomerAddresses.Country".
            string[] includes = { nameof(Customer.Country), nameof(Customer.CustomerAddresses), nameof(Customer.CustomerAddresses) + "." + nameof(CustomerAddress.Country) };
            // Callers deal with the exception: InitializeAsync reports it and closes the window,
            // and Save shows its message chain.
            var customer = await _customerService.FindByIdAsync(customerId, includes) ?? throw new Exception("Cliente não encontrado");

            // Ao definir um objeto novo para a CustomerModel, a mesma é 'limpa' do estado de mudanças e validações
            CustomerModel = new (customer);
        }

        /// <summary>
        /// The generated attributes re-evaluate Save, Delete and Duplicate when the model itself is
        /// replaced, but edits inside the model reach SaveCommand only through this subscription.
        /// Unsubscribing and disposing the old model stops it from raising updates after it has
        /// been replaced.
        /// </summary>
        partial void OnCustomerModelChanged(CustomerModel? oldValue, CustomerModel newValue)
        {
            if (oldValue is not null)
            {
                oldValue.PropertyChanged -= CustomerModel_PropertyChanged;
                oldValue?.Dispose();
            }

            if (newValue is not null)
            {
                newValue.PropertyChanged += CustomerModel_PropertyChanged;
            }
        }

        private void CustomerModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsChanged is relayed because CanSave reads nothing else.
            if(e.PropertyName == nameof(CustomerModel.IsChanged)) 
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        [RelayCommand]
        private async Task VatCheckVies()
        {
            // Without a country there is no ISO code to send, so the check does nothing and shows
            // no message.
            if (CustomerModel.Country is null)
                return;

            var response = await _viesService.TryCheckVatAsync(CustomerModel.Country.Iso2, CustomerModel.VatNumber!, 5);

            // A null response is treated as a failed call rather than as an invalid number.
            if (response is null)
            {
                _messageDialogService.ShowError("Ocurreu um erro ao tentar obter os dados", "Erro VIES");
                return;
            }

            // Two different outcomes are shown: a name of "---" is reported as an invalid VAT
            // number, while a blank name means the number was found but VIES returned no data.
            if (response.Name == "---")
            {
                _messageDialogService.Show("Contribuinte inválido", "Dados VIES", MessageDialogButton.Ok, MessageDialogIcon.Information);
                return;
            }
            if (string.IsNullOrWhiteSpace(response.Name))
            {
                _messageDialogService.Show("Dados não disponíveis no VIES", "Dados VIES", MessageDialogButton.Ok, MessageDialogIcon.Information);
                return;
            }

            // Address, city and postal code are shown one per line in the confirmation dialog.
            var inputString = response.Address + Environment.NewLine + response.City + Environment.NewLine + response.PostalCode;
            var dialog = new ViesConfirmationDialog(response.VatNumber!, response.Name, inputString) { Owner = this.Window };
            var result = dialog.ShowDialog();
            // ShowDialog returns a nullable bool; both null and false mean the user did not
            // confirm, and the customer is left unchanged.
            if (result == null || result == false)
            {
                return;
            }

            CustomerModel.Name = response.Name;
            // Requires FiscalAddress to be set on the model before this point.
            CustomerModel.FiscalAddress!.Address = response.Address;
            CustomerModel.FiscalAddress.City = response.City;
            CustomerModel.FiscalAddress.PostalCode = response.PostalCode;
        }

        // -------------------------------------------------------------
        // COMANDOS DE ENDEREÇOS
        // -------------------------------------------------------------

        protected CustomerAddress? ShowCustomerShippingAddressDetailDialog(CustomerAddress? customerShippingAddress = null)
        {
            // Returns null unless the user confirmed and the dialog produced a result, so callers
            // treat null as cancel.
            var dialog = new CustomerShippingAddressDetailDialog(customerShippingAddress) { Owner = this.Window };
            var result = dialog.ShowDialog();
            if(result == null || result == false || dialog.Result == null)
            {
                return null;
            }
            return dialog.Result;
        }

        [RelayCommand]
        protected void AddCustomerShippingAddress()
        {
            // The new address starts as a Shipping address in the customer's current country.
            var customerShippingAddress = ShowCustomerShippingAddressDetailDialog(new CustomerAddress
            {
                CustomerAddressTypeCode = CustomerAddressTypeCode.Shipping,
                Country = CustomerModel.Country
            });
            if (customerShippingAddress == null)
            {
                return;
            }

            var customerShippingAddressModel = new CustomerAddressModel(customerShippingAddress);
            CustomerModel.CustomerAddresses.Add(customerShippingAddressModel);
        }

        [RelayCommand]
        protected void CustomerShippingAddressGridDoubleClick()
        {
            // Calls the method directly, not through the command's CanExecute, so the null check
            // inside Edit is what guards an empty selection.
            EditCustomerShippingAddress();
        }

        [RelayCommand(CanExecute = nameof(CanEditCustomerShippingAddress))]
        protected void EditCustomerShippingAddress()
        {
            if (SelectedCustomerShippingAddress is null)
            {
                return;
            }

            // The dialog works on a clone, so cancelling leaves the selected address as it was.
            var customerShippingAddress = CloneFactory.GetClone(SelectedCustomerShippingAddress.GetEntity());

            var customerShippingAddressModified = ShowCustomerShippingAddressDetailDialog(customerShippingAddress);
            if (customerShippingAddressModified == null)
            {
                return;
            }

            // The entry is replaced by position with a new model rather than changed in place. If
            // the selection is no longer in the collection, IndexOf gives -1 and nothing changes.
            var index = CustomerModel.CustomerAddresses.IndexOf(SelectedCustomerShippingAddress);
            if (index != -1)
            {
                CustomerModel.CustomerAddresses[index] = new CustomerAddressModel(customerShippingAddressModified);
            }
        }

        protected bool CanEditCustomerShippingAddress()
        {
            if (this.SelectedCustomerShippingAddress is null)
            {
                return false;
            }
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanRemoveCustomerShippingAddress))]
        protected void RemoveCustomerShippingAddress()
        {
            if (SelectedCustomerShippingAddress is null)
                return;

            CustomerModel.CustomerAddresses.Remove(SelectedCustomerShippingAddress);
            // Clearing the selection disables Edit and Remove again.
            SelectedCustomerShippingAddress = null;
        }

        protected bool CanRemoveCustomerShippingAddress()
        {
            if (this.SelectedCustomerShippingAddress is null)
            {
                return false;
            }
            return true;
        }

        // -------------------------------------------------------------
        // VALIDAÇÃO E GRAVAÇÃO
        // -------------------------------------------------------------
        protected bool ValidateInputs(Customer customer)
        {
            var validation = _customerValidator.Validate(customer);
            if (!validation.IsValid)
            {
                _messageDialogService.ShowError(validation.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        protected async Task<bool> ValidateDatabase(Customer customer)
        {
            // A match whose Id equals this customer's Id is the record itself being updated, so it
            // passes. For a new customer (Id null), any existing customer with the same code has a
            // non-null Id and fails the check.
            var existingCustomer = await _customerService.FindByCodeAsync(customer.Code);
            if (existingCustomer != null && existingCustomer.Id != customer.Id)
            {
                _messageDialogService.ShowError("Código já existe", "Erro Validação");
                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            // Steps run in order: field rules, then code uniqueness, then the save. The toast text
            // is chosen before saving because only then does a null Id still mean insert.
            var customer = CustomerModel.GetEntity();

            if (!ValidateInputs(customer))
            {
                return;
            }

            if (!await ValidateDatabase(customer))
            {
                return;
            }

            var toastMessage = customer.Id is null ? $"Registo Criado!" : $"Registo Atualizado!";

            try
            {
                var customerId = await _customerService.SaveAsync(customer);
                // Reloading by the returned Id replaces the model with the stored state, which
                // clears IsChanged and so disables Save.
                await LoadCustomerAsync(customerId);
                _toastManager.Show(toastMessage, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                var sb = new StringBuilder();
                // Walks the InnerException chain, writing each message on its own line, so both a
                // wrapper error and its underlying cause are shown.
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
            }
        }

        /// <summary>
        /// Save is enabled only while the model reports unsaved changes.
        /// </summary>
        private bool CanSave() => CustomerModel.IsChanged;

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private void New()
        {
            // Replaces the current model without asking, so any unsaved edits are discarded.
            PrepareNewCustomer();
        }

        /// <summary>
        /// Only a customer that has been stored, with an Id, can be duplicated or deleted.
        /// </summary>
        private bool CanDuplicate() => CustomerModel.Id != null;

        [RelayCommand(CanExecute = (nameof(CanDuplicate)))]
        private void Duplicate()
        {
            DuplicateCustomer();
        }

        private bool CanDelete() => CustomerModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            var result = _messageDialogService.Show("Tem a certeza que quer apagar este cliente?", "Confirmação", MessageDialogButton.OkCancel, MessageDialogIcon.Question);
            // Any result other than Ok, including closing the dialog, cancels the delete.
            if (result != MessageDialogResult.Ok)
                return;

            try
            {
                await _customerService.DeleteAsync(CustomerModel.GetEntity());
                // After a successful delete, the window shows a blank new customer.
                PrepareNewCustomer();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError("Erro ao apagar cliente: " + ex.Message, "");
            }
        }

        [RelayCommand]
        private async Task First()
        {
            var customer = await _customerService.GetFirstAsync(null);
            // When the result is the customer already shown, no reload happens and its edits are
            // kept; otherwise loading replaces the model without asking.
            if (customer is null || customer.Id == CustomerModel.Id) return;

            await LoadCustomerAsync(customer.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous navigate relative to a stored Id, so on an unsaved new customer
            // they do nothing.
            if (CustomerModel.Id is null) return;
            var customer = await _customerService.GetNextAsync(CustomerModel.Id.Value);
            if (customer is null || customer.Id == CustomerModel.Id) return;

            await LoadCustomerAsync(customer.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (CustomerModel.Id is null) return;
            var customer = await _customerService.GetPreviousAsync(CustomerModel.Id.Value);
            if (customer is null || customer.Id == CustomerModel.Id) return;

            await LoadCustomerAsync(customer.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            var customer = await _customerService.GetLastAsync(null);
            // Same as First: a missing result or the current customer leaves the window as it is.
            if (customer is null || customer.Id == CustomerModel.Id) return;

            await LoadCustomerAsync(customer.Id!.Value);
        }
    }
}
