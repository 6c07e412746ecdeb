/*
 * Drives a WPF detail form for one egg size record, held as an observable EggSizeModel that the
 * view binds to. Services are resolved from the service locator, and the constructor starts
 * loading the requested record without awaiting it, so the form shows an empty model until the
 * load finishes. Save, the record navigation commands and the initial load all end in
 * LoadEggSizeAsync, which replaces the whole model. Errors are reported through the message dialog
 * service. The New, Duplicate and Delete commands are permanently disabled.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class EggSizeDetailVM : ObservableObject
    {
        public Window Window { get; set; }

        /// <summary>
        /// Replacing this model makes the Duplicate and Delete commands re-query whether they can
        /// run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private EggSizeModel eggSizeModel = new();

        /// <summary>
        /// Raised only when the initial load fails, so the owning window can close itself.
        /// </summary>
        public event Action RequestClose;

        private readonly IEggSizeService _eggSizeService;

        private readonly IMessageDialogService _messageDialogService;

        public EggSizeDetailVM(Guid eggSizeId)
        {
            _eggSizeService = ServiceLocator.GetRequiredService<IEggSizeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();

            // Not awaited, so the constructor returns at once; load errors are caught inside
            // InitializeAsync.
            InitializeAsync(eggSizeId);
        }

        private async Task InitializeAsync(Guid eggSizeId)
        {
            try
            {
                await LoadEggSizeAsync(eggSizeId);
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(
                    $"Erro ao carregar o tamanho de ovo: {ex.Message}",
                    "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }

        private async Task LoadEggSizeAsync(Guid eggSizeId)
        {
            // A missing record becomes an exception, which InitializeAsync or Save reports to the
            // user.
            var eggSize = await _eggSizeService.FindByIdAsync(eggSizeId)
                ?? throw new Exception("Tamanho de Ovo não encontrado");

            // Assigning a new model instance, rather than editing fields, raises a change
            // notification that refreshes every binding.
            EggSizeModel = new EggSizeModel(eggSize);
        }

        /// <summary>
        /// Code is checked before Name, so only the first failing field is reported; returns true
        /// only when both have non-whitespace text.
        /// </summary>
        protected bool Validate()
        {
            if (string.IsNullOrWhiteSpace(EggSizeModel.Code))
            {
                _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
                return false;
            }

            if (string.IsNullOrWhiteSpace(EggSizeModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        [RelayCommand()]
        public async Task Save()
        {
            if(!Validate())
                return;

            var eggSize = EggSizeModel.GetEntity();
            // A null Id means the record has not been stored yet, so the message is picked before
            // saving.
            string msg = eggSize.Id is null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var eggSizeId = await _eggSizeService.SaveAsync(eggSize);
                // Reloading by the returned id picks up stored values such as the newly assigned
                // Id.
                await LoadEggSizeAsync(eggSizeId);

                _messageDialogService.Show(msg, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();

                // Collects messages down the inner exception chain, one per line; an exception
                // with one inner exception gives two lines.
                while (ex is not null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }

                _messageDialogService.ShowError($"Erro: {sb}", "Erro");
            }

            return;
        }

        [RelayCommand(CanExecute = nameof(CanNew))]
        private void New() { }

        /// <summary>
        /// Always false, so the New command stays disabled.
        /// </summary>
        private static bool CanNew()
        {
            return false;
        }

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
        }

        protected static bool CanDuplicate()
        {
            // Always false, so the Duplicate command stays disabled.
            return false;
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            await Task.CompletedTask;
        }

        protected static bool CanDelete()
        {
            // Always false, so the Delete command stays disabled.
            return false;
        }

        [RelayCommand()]
        private async Task First()
        {
            // The record is reloaded only if it differs from the current one.
            EggSize? eggSize = await this._eggSizeService.GetFirstAsync();
            if (eggSize is not null &&
                eggSize.Id != this.EggSizeModel.Id)
                await LoadEggSizeAsync((Guid)eggSize.Id);
        }

        [RelayCommand()]
        private async Task Next()
        {
            // Relative navigation needs the current record's Id, so it does nothing for an unsaved
            // record.
            if (this.EggSizeModel.Id is null) return;

            EggSize? eggSize = await this._eggSizeService.GetNextAsync((Guid)this.EggSizeModel.Id);
            if (eggSize is not null &&
                eggSize.Id != this.EggSizeModel.Id)
                await LoadEggSizeAsync((Guid)eggSize.Id);
        }

        [RelayCommand()]
        private async Task Previous()
        {
            if (this.EggSizeModel.Id is null) return;

            EggSize? eggSize = await this._eggSizeService.GetPreviousAsync((Guid)this.EggSizeModel.Id);
            if (eggSize is not null &&
                eggSize.Id != this.EggSizeModel.Id)
                await LoadEggSizeAsync((Guid)eggSize.Id);
        }

        [RelayCommand()]
        private async Task Last()
        {
            // As with First, the current record is not reloaded when it is already the last.
            EggSize? eggSize = await this._eggSizeService.GetLastAsync();
            if (eggSize is not null &&
                eggSize.Id != this.EggSizeModel.Id)
                await LoadEggSizeAsync((Guid)eggSize.Id);
        }
    }
}
