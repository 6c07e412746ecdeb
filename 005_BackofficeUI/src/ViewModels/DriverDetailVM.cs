/*
 * Backs a single-driver edit form: it loads a driver (or starts a blank active one), lets the user
 * edit it through a DriverModel, and exposes commands to save, delete, duplicate, pick an employee
 * or vehicle, and step through records. Every path that shows a different record replaces the
 * DriverModel property. The change hook then moves the PropertyChanged subscription to the new
 * model and disposes the old one. Save is enabled from the model's IsChanged flag. Duplicate and
 * Delete are enabled only when the model has an Id.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class DriverDetailVM : ObservableObject
    {
        // Services
        private readonly IDriverService _driverService;
        /// <summary>
        /// Services are resolved from the service locator in the constructor rather than injected,
        /// so a parameterless-style construction from a view still works.
        /// </summary>
        private readonly ILogger<DriverDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IToastManager _toastManager;
        /// <summary>
        /// Owner for the search dialogs this view model opens; if it is never set the dialogs open
        /// without an owner.
        /// </summary>
        public Window? Window { get; set; }

        // Validators
        private readonly DriverValidator _driverValidator = new();

        // -------------------- Properties --------------------
        [ObservableProperty]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0032:Use auto property", Justification = "<Pending>")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0044:Add readonly modifier", Justification = "<Pending>")]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private DriverModel driverModel = new();

        /// <summary>
        /// Raised when the view should close, either after a failed initial load or from the Cancel
        /// command.
        /// </summary>
        public event Action? RequestClose;

        public DriverDetailVM(Guid? driverId = null)
        {
            // The services are fetched before initialization starts, because InitializeAsync and
            // its error handler use them.
            _driverService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IDriverService>();
            _logger = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<ILogger<DriverDetailVM>>();
            _messageDialogService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
            _toastManager = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IToastManager>();

            // Started without awaiting, so the constructor returns before an existing driver has
            // finished loading; InitializeAsync catches its own exceptions, so nothing escapes the
            // discarded task.
            _ = InitializeAsync(driverId);
        }

        private async Task InitializeAsync(Guid? driverId)
        {
            try
            {
                // A null id means the form opens to create a new driver instead of editing one.
                if (!driverId.HasValue)
                {
                    PrepareNewDriver();
                    return;
                }

                await LoadDriverAsync(driverId.Value);
            }
            catch (Exception ex)
            {
                // Any load failure, including a driver id that does not exist, is logged and
                // shown, and then the view is asked to close.
                _logger.LogError(ex, "Erro ao carregar motorista");
                _messageDialogService.Show($"Erro ao carregar motorista: {ex.Message}",
                                           "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }

        private void PrepareNewDriver()
        {
            // New drivers default to active; assigning the property also disposes the previously
            // shown model through OnDriverModelChanged.
            DriverModel = new DriverModel { IsActive = true };
        }

        private void DuplicateDriver()
        {
            // Builds the copy from the current edits, including unsaved ones, not from the stored
            // record.
            var entity = DriverModel.GetEntity();

            // Clearing Id makes Save treat the copy as a new record and disables Duplicate and
            // Delete. Code is kept, so ValidateDatabase rejects the copy until its code is
            // changed. For example, "Driver A" becomes "Driver A (copia)" with no employee or
            // vehicle.
            entity.Id = null;
            entity.Name += " (copia)";
            entity.Employee = null;
            entity.Vehicle = null;

            DriverModel = new DriverModel(entity);
        }

        private async Task LoadDriverAsync(Guid driverId)
        {
            // The related Employee and Vehicle are requested with the driver so the form can show
            // them.
            var includeProperties = new[] { nameof(Driver.Employee), nameof(Driver.Vehicle) };

            // A missing driver is turned into an exception so that callers treat it like any other
            // load failure.
            var entity = await _driverService.FindByIdAsync(driverId, includeProperties)
                         ?? throw new Exception("Motorista não encontrado");

            DriverModel = new DriverModel(entity);
        }

        /// <summary>
        /// Generated hook called after each DriverModel assignment; it keeps exactly one model
        /// subscribed and disposes the model being replaced.
        /// </summary>
        partial void OnDriverModelChanged(DriverModel? oldValue, DriverModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= DriverModel_PropertyChanged;
                ((IDisposable)oldValue).Dispose();
            }

            if (newValue != null)
                newValue.PropertyChanged += DriverModel_PropertyChanged;
        }

        private void DriverModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Edits inside the model do not replace the DriverModel reference, so the
            // NotifyCanExecuteChangedFor attributes would not fire; this re-evaluates Save
            // whenever IsChanged flips.
            if (e.PropertyName == nameof(DriverModel.IsChanged))
                SaveCommand.NotifyCanExecuteChanged();
        }

        [RelayCommand]
        protected void VehicleClear()
        {
            DriverModel.Vehicle = null;
        }

        protected Vehicle? ShowVehicleSearchWindow()
        {
            var wVehicleSearch = new Backoffice.UI.Views.VehicleSearchWindow
            {
                Owner = Window
            };
            // A cancelled dialog or one closed without a selection yields null, and the caller
            // then leaves the current vehicle untouched.
            if (wVehicleSearch.ShowDialog() != true || wVehicleSearch.Result == null)
                return null; // Nothing was changed

            return wVehicleSearch.Result;
        }

        [RelayCommand]
        protected void VehicleSearch()
        {
            // Get Vehicle search and fill controls
            var vehicle = ShowVehicleSearchWindow();
            if (vehicle is null)
                return; // Nothing was changed

            DriverModel.Vehicle = vehicle;
        }

        [RelayCommand]
        protected void EmployeeClear()
        {
            DriverModel.Employee = null;
        }

        protected Employee? ShowEmployeeSearchWindow()
        {
            var wEmployeeSearch = new Backoffice.UI.Views.EmployeeSearchWindow
            {
                Owner = Window
            };
            // Same rule as the vehicle search: cancel or no selection returns null and nothing is
            // changed.
            if (wEmployeeSearch.ShowDialog() != true || wEmployeeSearch.Result == null)
                return null; // Nothing was changed

            return wEmployeeSearch.Result;
        }

        [RelayCommand]
        protected void EmployeeSearch()
        {
            // Get Employee search and fill controls
            var employee = ShowEmployeeSearchWindow();
            if (employee is null)
                return; // Nothing was changed

            DriverModel.Employee = employee;
        }

        protected bool ValidateInputs(Driver driver)
        {
            // Field rules are checked first, locally, and the first failure reason is shown before
            // any database call is made.
            ValidationResult? validationTask = DriverValidator.Validate(driver);
            if (!validationTask.IsValid)
            {
                _messageDialogService.ShowError(validationTask.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        protected async Task<bool> ValidateDatabase(Driver driver)
        {
            var driverByKey = await _driverService.FindByCodeAsync(driver.Code);
            // A match with the same Id is the record being edited, so keeping your own code on
            // update is allowed; a new driver (null Id) clashes with any existing holder of the
            // code.
            if (driverByKey != null && driverByKey.Id != driver.Id)
            {
                _messageDialogService.ShowError("Código já existe", "Erro Validação");
                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            var driver = DriverModel.GetEntity();

            if (!ValidateInputs(driver))
                return;

            if (!await ValidateDatabase(driver))
                return;

            // Save data
            var message = driver.Id == null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                // After saving, the record is reloaded by the returned id, so the form shows the
                // stored state with its relations and gains an Id.
                var id = await _driverService.SaveAsync(driver);
                await LoadDriverAsync(id);
                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                // Walks the InnerException chain so that wrapped causes, such as database errors,
                // are listed one per line.
                StringBuilder sb = new StringBuilder();
                while (ex != null!)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }

                _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
            }
        }

        /// <summary>
        /// Save is enabled only while the model reports unsaved changes.
        /// </summary>
        private bool CanSave() => DriverModel.IsChanged;

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewDriver();
        }

        /// <summary>
        /// Only records that already exist can be copied or deleted.
        /// </summary>
        private bool CanDuplicate() => DriverModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateDriver();
        }

        private bool CanDelete() => DriverModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            var res = _messageDialogService.Show("Tem a certeza que quer apagar este motorista?", "Confirmação",
                MessageDialogButton.YesNo, MessageDialogIcon.Question);
            // Any answer other than Yes cancels the deletion.
            if (res != MessageDialogResult.Yes)
                return;

            try
            {
                await _driverService.DeleteAsync(DriverModel.GetEntity());
                // After a successful delete, the form switches to a blank new driver because the
                // shown record no longer exists.
                PrepareNewDriver();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao apagar motorista: {ex.Message}", "Apagar Motorista",
                    MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        // -------------------- Commands --------------------
        [RelayCommand]
        private async Task First()
        {
            var first = await _driverService.GetFirstAsync();
            // The reload is skipped when there are no records or when the first record is already
            // shown, so unsaved edits to it are not discarded.
            if (first?.Id != null && first.Id != DriverModel.Id)
                await LoadDriverAsync(first.Id.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Relative navigation needs a current Id, so it does nothing while an unsaved new
            // driver is shown.
            if (DriverModel.Id == null) return;
            var next = await _driverService.GetNextAsync(DriverModel.Id.Value);
            if (next?.Id != null && next.Id != DriverModel.Id)
                await LoadDriverAsync(next.Id.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (DriverModel.Id == null) return;
            // Reloads only when the service returns a different record, for example when a record
            // is not already the first one.
            var prev = await _driverService.GetPreviousAsync(DriverModel.Id.Value);
            if (prev?.Id != null && prev.Id != DriverModel.Id)
                await LoadDriverAsync(prev.Id.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            // Same guard as First: an empty result or the record already shown leaves the form as
            // it is.
            var last = await _driverService.GetLastAsync();
            if (last?.Id != null && last.Id != DriverModel.Id)
                await LoadDriverAsync(last.Id.Value);
        }
    }
}
