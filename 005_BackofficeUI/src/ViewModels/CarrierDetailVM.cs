/*
 * Backs a carrier edit window. The constructor resolves services from the service locator and
 * starts an asynchronous load. That load fills the country list, then either builds a blank
 * carrier defaulted to the country whose Iso2 is "PT" or loads an existing carrier by id. The
 * current record lives in CarrierModel, and every replacement goes through OnCarrierModelChanged,
 * which moves the PropertyChanged subscription so that IsChanged re-evaluates SaveCommand.
 * Commands save after input and code-uniqueness checks, delete, duplicate, start a new record,
 * step through records via the service and fill name and address from a confirmed VIES lookup.
 */
using Backoffice.Services;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace Backoffice.UI.ViewModels
{
    public partial class CarrierDetailVM : ObservableObject
    {
        /// <summary>
        /// Each service field is assigned once in the constructor from ServiceLocator; the null!
        /// initializers only satisfy nullable analysis.
        /// </summary>
        private readonly ICarrierService _carrierService = null!;
        private readonly ICountryService _countryService = null!;
        private readonly ILogger<CarrierDetailVM> _logger = null!;
        private readonly IMessageDialogService _messageDialogService = null!;
        private readonly IToastManager _toastManager = null!;
        private readonly IUIThreadHelper _uiThreadHelper = null!;
        private readonly VIESService _viesService = null!;

        /// <summary>
        /// Owner for dialogs opened here, such as the VIES confirmation; it is set from outside and
        /// may be null.
        /// </summary>
        public System.Windows.Window? Window { get; set; }
        /// <summary>
        /// Raised when the view should close: on Cancel and when the initial load fails.
        /// </summary>
        public event Action? RequestClose;

        /// <summary>
        /// Replacing the model re-queries Delete, Duplicate and Save availability, since those
        /// depend on its Id and IsChanged.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private CarrierModel carrierModel = new CarrierModel();

        /// <summary>
        /// Filled by RefreshCountriesAsync; PrepareNewCarrier picks its default country from this
        /// list, so the list is loaded before a new carrier is prepared.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<Country> countries = new ObservableCollection<Country>();

        [ObservableProperty]
        private List<CarrierType> carrierTypes;

        private readonly Shared.Common.Validators.CarrierValidator _carrierValidator = new Shared.Common.Validators.CarrierValidator();

        /// <summary>
        /// A null carrierId opens the window on a new carrier; otherwise that carrier is loaded.
        /// </summary>
        public CarrierDetailVM(Guid? carrierId = null)
        {
            _carrierService = ServiceLocator.GetRequiredService<ICarrierService>();
            _countryService = ServiceLocator.GetRequiredService<ICountryService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<CarrierDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _toastManager = ServiceLocator.GetRequiredService < IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _viesService = ServiceLocator.GetRequiredService<VIESService>();

            CarrierTypes = Shared.Common.ValueObjects.CarrierType.List();

            // Not awaited, so the constructor returns before data arrives; InitializeAsync handles
            // its own failures by logging, showing an error and requesting close.
            InitializeAsync(carrierId);
        }

        private async Task InitializeAsync(Guid? carrierId)
        {
            try
            {
                await RefreshDataAsync();

                if (carrierId == null)
                {
                    PrepareNewCarrier();
                    return;
                }

                // A missing id throws inside LoadCarrierAsync and lands in the catch below, which
                // closes the window.
                await LoadCarrierAsync(carrierId.Value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar transportadora");
                _messageDialogService.ShowError("Erro ao carregar transportadora: " + ex.Message, "Erro");

                RequestClose?.Invoke();
            }
        }

        private async Task RefreshDataAsync()
        {
            // Runs all reference-list loads together; the array holds only the country load.
            await Task.WhenAll(new[]
            {
                RefreshCountriesAsync(),
            });
        }

        private async Task RefreshCountriesAsync()
        {
            var countriesFound = await _countryService.GetAllAsync();

            // The bound collection is cleared and refilled through the UI thread helper rather
            // than from the continuation after the await.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Countries.Clear();

                foreach (var item in countriesFound)
                {
                    Countries.Add(item);
                }
            });
        }

        private void PrepareNewCarrier()
        {
            // Both the country and the address country default to the entry whose Iso2 is "PT",
            // and a new carrier starts active.
            var defaultCountry = Countries.FirstOrDefault(x => x.Iso2 == "PT")!;

            CarrierModel = new CarrierModel(new Carrier()
            {
                Country = defaultCountry,
                AddressCountry = defaultCountry,
                IsActive = true,
            });
        }

        /// <summary>
        /// Clearing Id makes the copy save as a new record, and Save then reports it as created.
        /// Code and VatNumber are blanked for re-entry, and the name gets a suffix, so "Alfa"
        /// becomes "Alfa (copia)".
        /// </summary>
        private void DuplicateCarrier()
        {
            var carrier = CarrierModel.GetEntity();
            carrier.Id = null;
            carrier.Name = carrier.Name + " (copia)";
            carrier.Code = string.Empty;
            carrier.VatNumber = string.Empty;
            CarrierModel = new CarrierModel(carrier);
        }

        private async Task LoadCarrierAsync(Guid carrierId)
        {
            // Asks the service to include both country navigation properties with the carrier.
            var includeProperties = new[]
            {
                nameof(Carrier.AddressCountry),
                nameof(Carrier.Country)
            };

            // A missing record becomes an exception. InitializeAsync catches it and closes the
            // window, Save shows it through its own catch, and the navigation commands let it
            // propagate.
            var carrier = await _carrierService.FindByIdAsync(carrierId, includeProperties)
                            ?? throw new Exception("Transportadora não encontrado");

            CarrierModel = new CarrierModel(carrier);
        }

        /// <summary>
        /// Only IsChanged matters here, because CanSave reads it; other property edits leave Save
        /// availability alone.
        /// </summary>
        private void CarrierModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(BaseEntityModel<Carrier>.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
        }

        /// <summary>
        /// Runs on every CarrierModel assignment. It detaches the handler from the outgoing model
        /// and disposes that model, then attaches to the new one, so only the current model drives
        /// SaveCommand.
        /// </summary>
        partial void OnCarrierModelChanged(CarrierModel? oldValue, CarrierModel newValue)
        {
            if (oldValue is not null)
            {
                oldValue.PropertyChanged -= CarrierModel_PropertyChanged;
                oldValue?.Dispose();
            }

            if (newValue is not null)
            {
                newValue.PropertyChanged += CarrierModel_PropertyChanged;
            }
        }

        [RelayCommand]
        private async Task VatCheckVies()
        {
            // Without a country there is no ISO 2 code to send, so the check does nothing.
            if (CarrierModel.Country is null) return;

            // Pedir ao VIES (com 5s de timeout)
            var viesInfo = await _viesService.TryCheckVatAsync(
                CarrierModel.Country.Iso2,
                CarrierModel.VatNumber,
                5);

            if (viesInfo is null)
            {
                // Falha de rede/serviço — mensagem específica
                _messageDialogService.ShowError("Ocurreu um erro ao tentar obter os dados", "Erro VIES");
                return;
            }

            // A name of "---" is treated as an invalid VAT number, distinct from a blank name,
            // which is reported as data not available.
            if (viesInfo.Name == "---")
            {
                _messageDialogService.Show("Contribuinte inválido", "Dados VIES", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return;
            }

            // Se VIES respondeu com campos vazios
            if (string.IsNullOrWhiteSpace(viesInfo.Name))
            {
                _messageDialogService.Show("Dados não disponíveis no VIES", "Dados VIES", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return;
            }

            // Diálogo de confirmação com dados VIES
            var viesConfirmationDialog = new ViesConfirmationDialog(viesInfo.VatNumber, viesInfo.Name!,
                viesInfo.Address + Environment.NewLine + viesInfo.City + Environment.NewLine + viesInfo.PostalCode)
            {
                Owner = Window,
            };

            // Only an explicit true result copies the data; cancelling or closing the dialog
            // leaves the carrier untouched.
            if (viesConfirmationDialog.ShowDialog() != true) return;

            // Overwrites the name and address fields only; the VAT number and country are kept as
            // entered.
            CarrierModel.Name = viesInfo.Name ?? null;
            CarrierModel.Address = viesInfo.Address ?? null;
            CarrierModel.City = viesInfo.City ?? null;
            CarrierModel.PostalCode = viesInfo.PostalCode ?? null;
        }

        protected bool ValidateInputs(Carrier carrier)
        {
            // Shows the validator's reason and returns false when the carrier fails the input
            // rules.
            var result = Shared.Common.Validators.CarrierValidator.Validate(carrier);

            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        protected async Task<bool> ValidateDatabase(Carrier carrier)
        {
            // Codes must be unique. A match belonging to another carrier blocks the save, while a
            // match with the same Id is the record itself. A new carrier has a null Id, so any
            // match blocks it.
            var existingCarrier = await _carrierService.FindByCodeAsync(carrier.Code);

            if (existingCarrier is not null && existingCarrier.Id != carrier.Id)
            {
                _messageDialogService.ShowError("Código já existe", "Erro Validação");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Enabled only while the model reports unsaved changes.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            var carrier = CarrierModel.GetEntity();

            // Input checks run first, so the database lookup is skipped for invalid input.
            if (!ValidateInputs(carrier)) return;

            if (!await ValidateDatabase(carrier)) return;

            // The message is chosen before saving because the Id is null only for a record not yet
            // stored.
            string message = carrier.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var carrierId = await _carrierService.SaveAsync(carrier);

                // Reloads by the returned id, replacing the model with the stored version of the
                // carrier.
                await LoadCarrierAsync(carrierId);

                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                StringBuilder sbErrorMessage = new StringBuilder();

                // Walks the InnerException chain one message per line, so an outer error and each
                // inner cause are all shown.
                while (ex != null)
                {
                    sbErrorMessage.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                _messageDialogService.ShowError("Erro: " + sbErrorMessage, "Erro");
            }
        }

        /// <summary>
        /// Also re-evaluated from CarrierModel_PropertyChanged whenever IsChanged is raised.
        /// </summary>
        private bool CanSave() => CarrierModel.IsChanged;

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewCarrier();
        }

        /// <summary>
        /// Duplicating and deleting need a stored record; a null Id means the model has not been
        /// saved.
        /// </summary>
        private bool CanDuplicate() => CarrierModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateCarrier();
        }

        private bool CanDelete() => CarrierModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            var result = _messageDialogService.Show(
                                                    "Tem a certeza que quer apagar esta transportadora?",
                                                    "Confirmação",
                                                    MessageDialogButton.YesNo, MessageDialogIcon.Question);

            // Any answer other than Yes cancels the deletion.
            if (result != MessageDialogResult.Yes) return;

            try
            {
                await _carrierService.DeleteAsync(CarrierModel.GetEntity());
                // After deletion the form switches to a blank new carrier, whose null Id disables
                // Delete and Duplicate.
                PrepareNewCarrier();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError("Erro ao apagar transportadora: " + ex.Message, "");
            }
        }

        [RelayCommand]
        private async Task First()
        {
            var carrier = await _carrierService.GetFirstAsync();

            // A null result, or the carrier already shown, leaves the form as it is.
            if (carrier is null || carrier.Id == CarrierModel.Id) return;

            await LoadCarrierAsync(carrier.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // A new, unsaved carrier has no Id to step from, so Next and Previous do nothing for
            // it.
            if (CarrierModel.Id is null) return;

            var carrier = await _carrierService.GetNextAsync(CarrierModel.Id!.Value);

            // A null result, or the current Id coming back, ends the move without reloading.
            if (carrier is null || carrier.Id == CarrierModel.Id) return;

            await LoadCarrierAsync(carrier.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (CarrierModel.Id is null) return;

            var carrier = await _carrierService.GetPreviousAsync(CarrierModel.Id!.Value);

            // Same rule as in Next: no result or the same carrier means no reload.
            if (carrier is null || carrier.Id == CarrierModel.Id) return;

            await LoadCarrierAsync(carrier.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            var carrier = await _carrierService.GetLastAsync();

            // As in First, nothing is reloaded when the last carrier is already shown or none is
            // returned.
            if (carrier is null || carrier.Id == CarrierModel.Id) return;

            await LoadCarrierAsync(carrier.Id!.Value);
        }
    }
}
