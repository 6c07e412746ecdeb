/*
 * Backs the vehicle edit window. It loads one vehicle into an editable VehicleModel or starts a
 * blank active one, and offers save, new, duplicate, delete and first, previous, next and last
 * navigation. Every change of record goes through the VehicleModel property. Its change hook moves
 * the PropertyChanged subscription to the new model and disposes the old one. Save checks the
 * plate locally and against stored vehicles, saves, then reloads the record by the returned id.
 * Failures during the initial load are logged and shown, and end with RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class VehicleDetailVM : ObservableObject
    {
        // Services
        private readonly IVehicleService _vehicleService;
        private readonly ILogger<VehicleDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IToastManager _toastManager;
        public Window? Window { get; set; }

        // -------------------- Properties --------------------
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        private VehicleModel vehicleModel = new();

        /// <summary>
        /// Raised on cancel and when the initial load fails, to ask the window to close.
        /// </summary>
        public event Action? RequestClose;

        /// <summary>
        /// Services come from the service locator because the window builds this object with new;
        /// the load starts without an await, so the constructor returns before the vehicle is
        /// shown.
        /// </summary>
        public VehicleDetailVM(Guid? vehicleId = null)
        {
            _vehicleService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IVehicleService>();
            _logger = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<ILogger<VehicleDetailVM>>();
            _messageDialogService = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IMessageDialogService>();
            _toastManager = Shared.DI.Infrastructure.ServiceLocator.GetRequiredService<IToastManager>();

            _ = InitializeAsync(vehicleId);
        }

        /// <summary>
        /// A null id means a new vehicle. Any exception, including the not-found one from
        /// LoadVehicleAsync, is logged, shown in a dialog and followed by RequestClose.
        /// </summary>
        private async Task InitializeAsync(Guid? vehicleId)
        {
            try
            {
                if (!vehicleId.HasValue)
                {
                    PrepareNewVehicle();
                    return;
                }

                await LoadVehicleAsync(vehicleId.Value);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Erro ao carregar viatura");
                _messageDialogService.Show($"Erro ao carregar viatura: {ex.Message}",
                                           "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }

        private void PrepareNewVehicle()
        {
            VehicleModel = new VehicleModel { IsActive = true };
        }

        /// <summary>
        /// Copies the current values into an unsaved record. With Id cleared, Save creates a new
        /// vehicle instead of updating this one, and with the plate cleared, ValidateInputs blocks
        /// saving until a new plate is typed.
        /// </summary>
        private void DuplicateVehicle()
        {
            var entity = VehicleModel.GetEntity();

            entity.Id = null;
            entity.LicensePlate = string.Empty;

            VehicleModel = new VehicleModel(entity);
        }

        private async Task LoadVehicleAsync(Guid vehicleId)
        {
            // A missing vehicle becomes an exception, which the caller has to handle.
            var entity = await _vehicleService.FindByIdAsync(vehicleId)
                         ?? throw new Exception("Viatura não encontrada");

            VehicleModel = new VehicleModel(entity);
        }

        /// <summary>
        /// Unhooks and disposes the replaced model so it no longer drives SaveCommand, and hooks
        /// the new one so its edits re-check CanSave.
        /// </summary>
        partial void OnVehicleModelChanged(VehicleModel? oldValue, VehicleModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= VehicleModel_PropertyChanged;
                ((IDisposable)oldValue).Dispose();
            }

            if (newValue != null)
                newValue.PropertyChanged += VehicleModel_PropertyChanged;
        }

        private void VehicleModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsChanged matters here, since CanSave reads just that flag.
            if (e.PropertyName == nameof(VehicleModel.IsChanged))
                SaveCommand.NotifyCanExecuteChanged();
        }

        protected bool ValidateInputs(Vehicle vehicle)
        {
            if (string.IsNullOrWhiteSpace(vehicle.LicensePlate))
            {
                _messageDialogService.ShowError("Matrícula obrigatória", "Erro Validação");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fails when a stored vehicle has the same plate under a different id. For a new vehicle
        /// Id is null, so any match fails, while a match on the vehicle's own id passes.
        /// </summary>
        protected async Task<bool> ValidateDatabase(Vehicle vehicle)
        {
            var vehicleByKey = await _vehicleService.FindByLicensePlateAsync(vehicle.LicensePlate);
            if (vehicleByKey != null && vehicleByKey.Id != vehicle.Id)
            {
                _messageDialogService.ShowError("Matrícula já existe", "Erro Validação");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The steps run in order: blank plate check, then plate-in-use check, then the save. The
        /// success text is chosen before saving because Id is null only for a new record. After
        /// saving, the record is reloaded by the returned id so the screen holds the stored copy.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            var vehicle = VehicleModel.GetEntity();

            if (!ValidateInputs(vehicle))
                return;

            if (!await ValidateDatabase(vehicle))
                return;

            // Save data
            var message = vehicle.Id == null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var id = await _vehicleService.SaveAsync(vehicle);
                await LoadVehicleAsync(id);
                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                // Collects the message of the exception and of each inner one, outermost first; an
                // update error that wraps a database error gives two lines.
                while (ex != null!)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }

                _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
            }
        }

        /// <summary>
        /// Save stays disabled until the model reports changes.
        /// </summary>
        private bool CanSave() => VehicleModel.IsChanged;

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewVehicle();
        }

        /// <summary>
        /// Duplicate and delete need a stored record, which is known by a non-null Id.
        /// </summary>
        private bool CanDuplicate() => VehicleModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateVehicle();
        }

        private bool CanDelete() => VehicleModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            var res = _messageDialogService.Show("Tem a certeza que quer apagar esta viatura?", "Confirmação",
                MessageDialogButton.YesNo, MessageDialogIcon.Question);
            // Only Yes goes on; after the delete the screen switches to a blank new vehicle.
            if (res != MessageDialogResult.Yes)
                return;

            try
            {
                await _vehicleService.DeleteAsync(VehicleModel.GetEntity());
                PrepareNewVehicle();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao apagar viatura: {ex.Message}", "Apagar Viatura",
                    MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        // -------------------- Commands --------------------
        [RelayCommand]
        private async Task First()
        {
            var first = await _vehicleService.GetFirstAsync();
            // Loads only when the service returns a record with an id that differs from the one
            // shown, so asking for the first record while on it does nothing.
            if (first?.Id != null && first.Id != VehicleModel.Id)
                await LoadVehicleAsync(first.Id.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and previous are relative to a stored record, so they do nothing on an unsaved
            // vehicle.
            if (VehicleModel.Id == null) return;
            var next = await _vehicleService.GetNextAsync(VehicleModel.Id.Value);
            if (next?.Id != null && next.Id != VehicleModel.Id)
                await LoadVehicleAsync(next.Id.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (VehicleModel.Id == null) return;
            var prev = await _vehicleService.GetPreviousAsync(VehicleModel.Id.Value);
            if (prev?.Id != null && prev.Id != VehicleModel.Id)
                await LoadVehicleAsync(prev.Id.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            var last = await _vehicleService.GetLastAsync();
            if (last?.Id != null && last.Id != VehicleModel.Id)
                await LoadVehicleAsync(last.Id.Value);
        }
    }
}
