/*
 * A WPF view model for showing, creating, duplicating, deleting and stepping through roles, which
 * gets its logger, dialog, role and toast services from the service locator. The constructor
 * builds one selectable model per permission, grouped into areas, and then starts loading the
 * role, or preparing a new one, without waiting for it. Each time RoleModel is replaced,
 * OnRoleModelChanged moves the change subscription to the new model and re-ticks the permissions
 * from it while change tracking is suspended. Ticking a permission by hand marks the role as
 * changed, which enables Save; Save writes the ticked codes into the entity and then reloads the
 * stored role.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels
{
    public partial class RoleDetailVM : ObservableObject
    {
        private readonly ILogger<RoleDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IRoleService _roleService;
        private readonly IToastManager _toastManager;
        public event Action? RequestClose;
        public Window? Window { get; set; }
        /// <summary>
        /// A counter rather than a flag lets suspensions nest: two nested suspensions raise it to
        /// 2, disposing the inner one leaves 1, and tracking resumes only when it is back at 0.
        /// </summary>
        private int _suspendChangeTrackingCount;

        private bool IsChangeTrackingSuspended => _suspendChangeTrackingCount > 0;
        /// <summary>
        /// Callers wrap this in a using block so that the count is decremented even if the body
        /// throws.
        /// </summary>
        private IDisposable SuspendChangeTracking()
        {
            _suspendChangeTrackingCount++;
            return new Shared.Common.Disposables.DisposableAction(() => _suspendChangeTrackingCount--);
        }

        /// <summary>
        /// The generated setter calls OnRoleModelChanged and re-evaluates Duplicate and Delete.
        /// Changes inside the current model do not fire this, so reassigning the whole model is
        /// what refreshes those commands.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand), nameof(DeleteCommand))]
        RoleModel _roleModel = new RoleModel();
        public List<PermissionAreaModel> PermissionAreas { get; set; } = new List<PermissionAreaModel>();

        /// <summary>
        /// This depends on the current model, so it is raised again whenever the model or its
        /// IsSystemRole changes.
        /// </summary>
        public bool IsViewMode => RoleModel.IsSystemRole;

        public RoleDetailVM(Guid? roleId = null)
        {
            _logger = ServiceLocator.GetRequiredService<ILogger<RoleDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _roleService = ServiceLocator.GetRequiredService<IRoleService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            // Permissions are bucketed by AreaCode, and each area gets exactly the permissions
            // whose code matches its own.
            var allPermissions = Shared.Common.ValueObjects.Permission.List();
            var permissionsByArea = allPermissions
            .GroupBy(p => p.AreaCode)
            .ToDictionary(g => g.Key, g => g.ToList());

            var areas = permissionsByArea.Keys.Select(c => PermissionArea.FromCode(c));

            PermissionAreas = areas.Select(a =>
            {
                var perms = permissionsByArea[a.Code];
                var areaModel = new PermissionAreaModel(a);
                foreach (var p in perms)
                {
                    var permModel = new PermissionModel(p);
                    // Every permission model is watched so that a user tick can flag the role as
                    // changed.
                    permModel.PropertyChanged += PermissionModel_PropertyChanged;
                    areaModel.Permissions.Add(permModel);
                }
                return areaModel;
            }).ToList();
            // The task is discarded, so the constructor returns while RoleModel is still the empty
            // default; failures are handled inside InitializeAsync.
            _ = InitializeAsync(roleId);
        }

        private void PermissionModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Ticks set by RefreshPermissionSelections are ignored here, so a freshly loaded role
            // is not marked as changed.
            if (IsChangeTrackingSuspended)
                return;

            if (e.PropertyName == nameof(PermissionModel.IsSelected))
                RoleModel.IsChanged = true;
        }

        private async Task InitializeAsync(Guid? roleId)
        {
            try
            {
                if (roleId == null)
                {
                    PrepareNewRole();
                    return;
                }

                await LoadRoleAsync(roleId.Value);
            }
            catch (Exception ex)
            {
                // Any load failure, such as a missing role, is logged and shown, and the window is
                // asked to close.
                _logger.LogError(ex, "Erro ao inicializar RoleDetailVM");
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
                RequestClose?.Invoke();
            }
        }

        private void PrepareNewRole()
        {
            // A new role has no Id, so Duplicate and Delete are disabled until it is saved.
            RoleModel = new RoleModel() { IsActive = true };
        }


        private void DuplicateRole()
        {
            var role = RoleModel.GetEntity();
            // Clearing the Id makes the next Save create a record; for example, a role named Admin
            // becomes an unsaved copy named "Admin (copia)".
            role.Id = null;

            role.Name += " (copia)";
            // The system and all-permissions flags are cleared so that the copy can be edited and
            // saved.
            role.IsSystemRole = false;
            role.HasAllPermissions = false;
            RoleModel = new RoleModel(role);
        }


        private async Task LoadRoleAsync(Guid roleId)
        {
            // A null result becomes an exception. InitializeAsync and Save catch it, while the
            // navigation commands do not.
            var role = await _roleService.FindByIdAsync(roleId, RoleUtil.EditIncludes)
                       ?? throw new Exception("Função não encontrada");
            RoleModel = new RoleModel(role);
        }
        protected void RefreshPermissionSelections()
        {
            using (SuspendChangeTracking())
            {
                // Each permission checkbox ends up ticked exactly when its code is among the
                // role's permissions; codes that are not in the permission list are ignored.
                var selectedCodes = RoleModel.Permissions.Select(p => p.Code).ToHashSet();
                var allPermissions = PermissionAreas.SelectMany(p => p.Permissions);
                foreach (var perm in allPermissions)
                    perm.IsSelected = selectedCodes.Contains(perm.Code);
            }
        }

        // 🔹 Atualiza IsViewMode e estados de comandos quando algo muda
        private void RoleModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            // These three properties feed IsViewMode and CanSave, so their changes must refresh
            // both.
            if (e.PropertyName == nameof(RoleModel.IsChanged)
                || e.PropertyName == nameof(RoleModel.IsSystemRole)
                || e.PropertyName == nameof(RoleModel.HasAllPermissions))
            {
                OnPropertyChanged(nameof(IsViewMode));
                SaveCommand.NotifyCanExecuteChanged();
            }
        }


        [RelayCommand]
        protected void Cancel()
        {
            RequestClose?.Invoke();
        }

        protected bool Validate()
        {
            if (string.IsNullOrWhiteSpace(RoleModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return false;
            }


            return true;
        }

        protected async Task<bool> ValidateDatabase()
        {

            return true;
        }


        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {

            // These checks repeat CanSave because the public method can be called without going
            // through the command.
            if (!RoleModel.IsChanged)
                return;

            if (RoleModel.IsSystemRole)
                return;

            if (IsViewMode)
                return;

            if (!Validate())
                return;


            if (!await ValidateDatabase())
                return;

            var role = RoleModel.GetEntity();

            // The role's permissions are replaced by the ticked ones; ticking 3 of 10 gives three
            // RolePermission rows that carry only a code.
            role.RolePermissions = PermissionAreas.SelectMany(a => a.Permissions).Where(p => p.IsSelected).Select(p => new RolePermission() { PermissionCode = p.Code }).ToList();

            // This is decided before saving, because the Id is null only for a role that has not
            // been stored yet.
            string messageSucess = role.Id is null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                Guid id = await _roleService.SaveAsync(role);
                // Reloading replaces the model with the stored role, which carries its Id and
                // re-ticks the permissions from what was saved.
                await LoadRoleAsync(id);
                _toastManager.Show(messageSucess, "Successo", Shared.Client.Enums.ToastArea.WindowArea);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                // The loop walks the chain of inner exceptions and adds one line per message.
                for (Exception? e = ex; e != null; e = e.InnerException)
                {
                    sb.AppendLine(e.Message);
                }
                _messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
            }


        }

        private bool CanSave()
        {
            if (!RoleModel.IsChanged)
                return false;

            if (RoleModel.IsSystemRole)
                return false;

            if (IsViewMode)
                return false;

            return true;
        }



        [RelayCommand()]
        private void New()
        {
            PrepareNewRole();
        }

        /// <summary>
        /// Only a role that has been saved can be duplicated.
        /// </summary>
        private bool CanDuplicate() => RoleModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateRole();
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            if (RoleModel.Id == null)
                return;

            if (RoleModel.IsSystemRole)
                return;

            if (IsViewMode)
                return;

            // Anything other than OK, such as Cancel, leaves the role untouched.
            if (_messageDialogService.Show("Tem a certeza que quer apagar esta função?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question) != MessageDialogResult.OK)
                return;


            try
            {


                await _roleService.DeleteAsync(RoleModel.GetEntity());
                // After a delete, the form switches to a blank new role.
                PrepareNewRole();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao apagar utilizador: " + ex.Message, "Apagar Utilizador", MessageDialogButton.OK, MessageDialogIcon.Warning);
            }
        }

        protected bool CanDelete()
        {
            if (RoleModel.Id == null)
                return false;

            if (RoleModel.IsSystemRole)
                return false;

            if (IsViewMode)
                return false;

            return true;
        }


        [RelayCommand]
        private async Task First()
        {
            var first = await _roleService.GetFirstAsync();

            // Nothing happens if there are no roles or the first one is already shown, which
            // avoids a needless reload.
            if (first == null || first.Id == RoleModel.Id)
                return;

            await LoadRoleAsync(first.Id!.Value);
        }

        [RelayCommand()]
        private async Task Next()
        {
            // An unsaved role has no position, so Next and Previous do nothing for it.
            if (!RoleModel.Id.HasValue)
                return;

            var next = await _roleService.GetNextAsync(RoleModel.Id.Value);

            if (next == null || next.Id == RoleModel.Id)
                return;

            await LoadRoleAsync(next.Id!.Value);
        }

        [RelayCommand()]
        private async Task Previous()
        {
            if (!RoleModel.Id.HasValue)
                return;

            var previous = await _roleService.GetPreviousAsync(RoleModel.Id.Value);

            if (previous == null || previous.Id == RoleModel.Id)
                return;

            await LoadRoleAsync(previous.Id!.Value);
        }



        [RelayCommand()]
        private async Task Last()
        {
            var last = await _roleService.GetLastAsync();

            if (last == null || last.Id == RoleModel.Id)
                return;


            await LoadRoleAsync(last.Id!.Value);
        }

        partial void OnRoleModelChanged(RoleModel oldValue, RoleModel newValue)
        {
            // Unsubscribing the old model stops it from affecting command states after it has been
            // replaced.
            oldValue.PropertyChanged -= RoleModel_PropertyChanged;
            // The checkboxes are refreshed with tracking suspended, so switching roles never sets
            // IsChanged.
            RefreshPermissionSelections();
            newValue.PropertyChanged += RoleModel_PropertyChanged;
            // IsViewMode and Save depend on the model, so both are refreshed here; Duplicate and
            // Delete are refreshed by the property's attribute.
            OnPropertyChanged(nameof(IsViewMode));
            SaveCommand.NotifyCanExecuteChanged();
        }
    }
}
