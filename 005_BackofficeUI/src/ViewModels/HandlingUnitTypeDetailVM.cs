/*
 * Backs a detail window for creating, editing, duplicating, deleting and browsing handling unit
 * type records. The displayed record is held as one HandlingUnitTypeModel. Every load, reset or
 * duplicate replaces that whole object, which also re-evaluates whether Duplicate and Delete can
 * run. All persistence and record-to-record navigation go through IHandlingUnitTypeService.
 * Validation and error reports reach the user through IMessageDialogService.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class HandlingUnitTypeDetailVM : ObservableObject
    {
        // Services.
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly IMessageDialogService _messageDialogService;

        // Properties.
        public Window? Window { get; set; }

        /// <summary>
        /// The generated HandlingUnitTypeModel property re-queries DuplicateCommand and
        /// DeleteCommand only when a new model object is assigned, not when fields inside the
        /// current model change.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private HandlingUnitTypeModel handlingUnitTypeModel = new HandlingUnitTypeModel();

        /// <summary>
        /// A null id opens a blank record; a value loads that record.
        /// </summary>
        public HandlingUnitTypeDetailVM(Guid? handlingUnitTypeId = null)
        {
            // Services.
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            // Both services are resolved before InitializeAsync runs, because its error handler
            // already uses the dialog service.
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

            // Initialize
            InitializeAsync(handlingUnitTypeId);
        }

        /// <summary>
        /// The constructor does not await this, so the view model is returned before the record has
        /// loaded. Any failure, such as an id with no stored record, is shown in a dialog here
        /// rather than thrown to the caller.
        /// </summary>
        private async Task InitializeAsync(Guid? handlingUnitTypeId)
        {
            try
            {
                if (!handlingUnitTypeId.HasValue)
                {
                    PrepareNewHandlingUnitType();
                    return;
                }
                await LoadHandlingUnitTypeAsync(handlingUnitTypeId.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "Error - HandlingUnitDetailVM.InitializeAsync");
            }
        }

        protected void PrepareNewHandlingUnitType()
        {
            HandlingUnitTypeModel = new HandlingUnitTypeModel()
            {
            };
        }

        /// <summary>
        /// The copy gets a null Id, so Save treats it as a new record. Its Code is emptied, so
        /// Validate blocks saving until a new code is entered. Assigning the copy also disables
        /// Duplicate and Delete until it is saved.
        /// </summary>
        protected void DuplicateHandlingUnitType()
        {
            // Convert model to Entity
            var entityClone = HandlingUnitTypeModel.GetEntity();
            entityClone.Id = null;
            entityClone.Code = string.Empty; 
            entityClone.Name = $"{entityClone.Name} (copia)";
            // assingn to entity 
            HandlingUnitTypeModel = new(entityClone);
        }

        /// <summary>
        /// Throws when the service returns null. The caller decides how that exception is reported.
        /// </summary>
        protected async Task LoadHandlingUnitTypeAsync(Guid handlingUnitTypeId)
        {
            // Using only  a simple find by id.
            var handlingUnitType = await _handlingUnitTypeService.FindByIdAsync(handlingUnitTypeId)
                ??
                throw new Exception("Unidade de Manuseamento não encontrada");

            HandlingUnitTypeModel = new(handlingUnitType);
        }

        /// <summary>
        /// Code is checked before Name, so at most one error dialog appears per attempt.
        /// </summary>
        protected bool Validate()
        {
            if (string.IsNullOrWhiteSpace(HandlingUnitTypeModel.Code))
            {
                _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
                return false;
            }

            if (string.IsNullOrWhiteSpace(HandlingUnitTypeModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // All is ok
            return true;
        }

        // Database validations eg: unique in database, etc
        protected static async Task<bool> ValidateDatabase()
        {
            return await Task.FromResult(true);
        }

        // Commands.
        [RelayCommand]
        public async Task Save()
        {
            // Save stops without a message of its own when either check fails; Validate has
            // already shown its error.
            if (!Validate()) return;
            if (!await ValidateDatabase()) return;

            Shared.Common.Entities.HandlingUnitType handlingUnitType = HandlingUnitTypeModel.GetEntity();

            // The message is chosen before saving, while a null Id still marks a record that does
            // not exist yet.
            var successMesgDialog = handlingUnitType.Id is null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var handlingUnitTypeId = await _handlingUnitTypeService.SaveAsync(handlingUnitType);

                // Reloading by the returned id gives a new record its stored Id. This re-enables
                // Duplicate and Delete.
                await LoadHandlingUnitTypeAsync(handlingUnitTypeId);
                _messageDialogService.Show(successMesgDialog, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                // Each message in the exception chain goes on its own line, outermost first. For
                // example, a wrapper exception with one inner exception produces two lines.
                StringBuilder sb = new();
                while (ex is not null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }
                _messageDialogService.ShowError($"Erro: {sb}", "Erro");
            }
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewHandlingUnitType();
        }

        private bool CanDuplicate() => HandlingUnitTypeModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateHandlingUnitType();
        }

        private bool CanDelete() => HandlingUnitTypeModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Any answer other than Yes, including closing the dialog, cancels the delete.
            if (_messageDialogService.Show("Tem a certeza que quer apagar este tipo de unidade de manuseamento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
            {
                return;
            }

            try
            {
                await _handlingUnitTypeService.DeleteAsync(HandlingUnitTypeModel.GetEntity());
                // After a successful delete the form resets to a blank record, and Duplicate and
                // Delete become disabled again.
                PrepareNewHandlingUnitType();
            }
            catch (Exception ex)
            {

                _messageDialogService.Show(
                    "Erro ao apagar o tipo de unidade: " + ex.Message,
                    "Apagar Tipo de Unidade de Manuseio",
                    MessageDialogButton.OK,
                    MessageDialogIcon.Error
                );
            }
        }

        [RelayCommand]
        private async Task First()
        {

            var entity = await _handlingUnitTypeService.GetFirstAsync();
            // The reload is skipped when the first record is already displayed.
            if (entity is not null && entity.Id != HandlingUnitTypeModel.Id)
            {
                await LoadHandlingUnitTypeAsync(entity.Id!.Value);
            }
        }

        [RelayCommand]
        private async Task Next()
        {
            // A record that has not been saved has no position to move from, so Next does nothing.
            if (HandlingUnitTypeModel.Id is null) return;

            var entity = await _handlingUnitTypeService.GetNextAsync(HandlingUnitTypeModel.Id.Value);
            // A null result, or the current record coming back again, leaves the form unchanged.
            if (entity is not null && entity.Id != HandlingUnitTypeModel.Id)
            {
                await LoadHandlingUnitTypeAsync(entity.Id!.Value);
            }
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (HandlingUnitTypeModel.Id is null) return;

            var entity = await _handlingUnitTypeService.GetPreviousAsync(HandlingUnitTypeModel.Id.Value);
            if (entity is not null && entity.Id != HandlingUnitTypeModel.Id)
            {
                await LoadHandlingUnitTypeAsync(entity.Id!.Value);
            }
        }

        [RelayCommand]
        private async Task Last()
        {
            // Like First, this ignores the current record's Id, so it also works from a blank or
            // duplicated form.
            var entity = await _handlingUnitTypeService.GetLastAsync();
            if (entity is not null && entity.Id != HandlingUnitTypeModel.Id)
            {
                await LoadHandlingUnitTypeAsync(entity.Id!.Value);
            }
        }

    }
}
