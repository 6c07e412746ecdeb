/*
 * Backs a user edit window. It loads the active roles as tickable items, then shows either a blank
 * active user or an existing one fetched by id. Edits, role ticks and a typed password set
 * UserModel.IsChanged, which enables Save unless the user is a system user. Save checks the fields
 * locally, then against the service, and stores a BCrypt hash with the ticked roles. Roles are
 * loaded before the user, so OnUserModelChanged can sync the ticks against a populated
 * SelectableRoles; Delete, Duplicate and first/next/previous/last navigation each replace
 * UserModel.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Services;
using Shared.Common;
using Shared.Common.Disposables;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class UserDetailVM : ObservableObject
    {
        public Window? Window { get; set; }

        /// <summary>
        /// Replacing the model re-evaluates Duplicate and Delete. The initializer writes the field
        /// directly, so OnUserModelChanged and its subscriptions only run once a model is assigned
        /// through the property.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private UserModel userModel = new UserModel();
        /// <summary>
        /// Holds one entry per active role; IsSelected is the tick that Save turns into UserRoles.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<SelectableItem<Role>> selectableRoles = new();
        /// <summary>
        /// Plain text as typed. Save only hashes and sends it when it is not blank, so leaving it
        /// empty on an existing user sends whatever Password GetEntity returns.
        /// </summary>
        [ObservableProperty]
        private string password = "";

        private readonly ILogger<UserDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IRoleService _roleService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly ApiUserService _userService;

        /// <summary>
        /// A counter rather than a flag, so nested SuspendChangeTracking scopes only resume
        /// tracking when the outermost one is disposed.
        /// </summary>
        private int _suspendChangeTrackingCount = 0;

        public UserDetailVM(Guid? userId = null)
        {
            _logger = ServiceLocator.GetRequiredService<ILogger<UserDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _roleService = ServiceLocator.GetRequiredService<IRoleService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _userService = ServiceLocator.GetRequiredService<ApiUserService>();

            // Subscribed before InitializeAsync runs, so the role items it adds get their
            // PropertyChanged handlers.
            SelectableRoles.CollectionChanged += SelectableRoles_CollectionChanged;

            // Not awaited, so the constructor returns before data arrives. InitializeAsync catches
            // its own failures.
            InitializeAsync(userId);
        }
        /// <summary>
        /// Attaches the tick handler to added role items and detaches it from items reported in
        /// OldItems.
        /// </summary>
        private void SelectableRoles_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (SelectableItem<Role> item in e.OldItems)
                {
                    item.PropertyChanged -= SelectableRole_PropertyChanged;
                }
            }

            if (e.NewItems != null)
            {
                foreach (SelectableItem<Role> item in e.NewItems)
                {
                    item.PropertyChanged += SelectableRole_PropertyChanged;
                }
            }
        }
        /// <summary>
        /// A user ticking or unticking a role counts as an edit. Programmatic syncs run inside
        /// SuspendChangeTracking and are ignored here.
        /// </summary>
        private void SelectableRole_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (IsChangeTrackingSuspended)
            {
                return;
            }

            if (e.PropertyName == nameof(SelectableItem<Role>.IsSelected))
            {
                UserModel.IsChanged = true;
            }
        }

        private async Task InitializeAsync(Guid? userId)
        {
            try
            {
                // Roles come first, so the user assigned afterwards can have its roles ticked on a
                // populated list.
                await RefreshDataAsync();

                if (!userId.HasValue)
                {
                    PrepareNewUser();
                    return;
                }

                await LoadUserAsync(userId.Value);
            }
            catch (Exception ex)
            {
                // Reached for any load failure, including the not-found exception from
                // LoadUserAsync. The window is asked to close instead of showing an empty form.
                _logger.LogError(ex, "Erro ao carregar utilizador");
                _messageDialogService.Show("Erro ao carregar utilizador: " + ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }
        private async Task RefreshDataAsync()
        {
            await Task.WhenAll(
                RefreshRolesAsync()
            );
        }
        /// <summary>
        /// Fetches only active roles, so a role that is assigned to the user but inactive gets no
        /// tick entry.
        /// </summary>
        private async Task RefreshRolesAsync()
        {
            var filter = new RoleFilter
            {
                IsActive = true,
            };

            var roles = await _roleService.GetAllAsync(null, filter, null);
            // Captured before the list is rebuilt, so a refresh keeps the current ticks. This
            // assumes every role has an Id.
            var selectedRoleIds = SelectableRoles.Where(sr => sr.IsSelected).Select(sr => sr.Item.Id!.Value).ToHashSet();

            // The rebuild runs on the UI thread because the collection is bound to the view.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                SelectableRoles.Clear();
                foreach (var role in roles)
                {
                    SelectableRoles.Add(new SelectableItem<Role>(role, selectedRoleIds.Contains(role.Id!.Value)));
                }
            });
        }

        public event Action? RequestClose;

        private void PrepareNewUser()
        {
            // Assigning through the property runs OnUserModelChanged, which moves the handlers and
            // re-syncs the ticks from the new model's Roles.
            UserModel = new UserModel()
            {
                IsActive = true
            };
        }
        /// <summary>
        /// Clearing Id makes Save create a record, and clearing Username forces a fresh one through
        /// validation. With no Id, Validate also demands a Password. For example, Name "Ana"
        /// becomes "Ana (copia)".
        /// </summary>
        private void DuplicateUser()
        {
            var user = UserModel.GetEntity();
            user.Id = null;
            user.Username = string.Empty;
            user.Name = user.Name + " (copia)";

            UserModel = new UserModel(user);
        }

        private async Task LoadUserAsync(Guid userId)
        {
            // A missing user becomes an exception, which InitializeAsync turns into a dialog and a
            // close. From the navigation commands, it propagates out of the command.
            var user = await _userService.FindByIdAsync(userId, UserUtil.EditIncludes) ?? throw new Exception("Utilizador não encontrado");

            // Drops any password typed for the previous user.
            Password = string.Empty;
            UserModel = new UserModel(user);
        }

        protected void RefreshRoleSelections()
        {
            // Without the suspension, each tick set below would fire
            // SelectableRole_PropertyChanged and mark the freshly loaded user as changed.
            using (SuspendChangeTracking())
            {
                var selectedRoleIds = UserModel.Roles.Select(r => r.Id).ToHashSet();

                foreach (var item in SelectableRoles)
                {
                    item.IsSelected = selectedRoleIds.Contains(item.Item.Id!.Value);
                }
            }
        }

        /// <summary>
        /// Both properties feed CanSave, so Save's enabled state and IsViewMode are refreshed
        /// whenever either changes.
        /// </summary>
        private void UserModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(UserModel.IsChanged):
                case nameof(UserModel.IsSystemUser):
                    OnPropertyChanged(nameof(IsViewMode));
                    SaveCommand.NotifyCanExecuteChanged();
                    break;
            }
        }

        private bool IsChangeTrackingSuspended => _suspendChangeTrackingCount > 0;
        /// <summary>
        /// Increments the counter now; disposing the returned object decrements it. Use it in a
        /// using block, so tracking resumes even if the body throws.
        /// </summary>
        private IDisposable SuspendChangeTracking()
        {
            _suspendChangeTrackingCount++;
            return new DisposableAction(() =>
            {
                _suspendChangeTrackingCount--;
            });
        }

        [RelayCommand]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }

        /// <summary>
        /// The checks run in order, and the first failure shows its dialog and returns false. For
        /// example, Username "Joao" fails because it differs from "joao".
        /// </summary>
        protected bool Validate()
        {
            if (String.IsNullOrWhiteSpace(UserModel.Username))
            {
                _messageDialogService.Show("Nome de utilizador inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
            else
            {
                if (UserModel.Username != UserModel.Username.ToLower())
                {
                    _messageDialogService.Show("O nome de utilizador só pode conter letras minúsculas.", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return false;
                }
            }

            if (String.IsNullOrWhiteSpace(UserModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // The PIN is optional, but when given it must be exactly 6 characters, so "12345" is
            // rejected.
            if (!String.IsNullOrWhiteSpace(UserModel.PinCode))
            {
                if (UserModel.PinCode.Length != 6)
                {
                    _messageDialogService.Show("O Código PIN tem que ter 6 caracteres", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return false;
                }
            }

            // Only a new user (no Id) needs a password. Existing users keep theirs when it is left
            // blank.
            if (!UserModel.Id.HasValue && String.IsNullOrWhiteSpace(Password))
            {
                _messageDialogService.Show("Palavra Passe inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }
        protected async Task<bool> ValidateDatabase()
        {
            var existingUser = await _userService.FindByUsernameAsync(UserModel.Username);
            // Finding the same Id means the name belongs to the user being edited, which is
            // allowed.
            if (existingUser is not null && existingUser.Id != UserModel.Id)
            {
                _messageDialogService.Show("O Nome de Utilizador já está a ser utilizador por outro utilizador", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // The current Id is passed alongside the PIN, and a true result blocks the save.
            var pinCodeExists = await _userService.PinCodeExistsAsync(UserModel.PinCode, UserModel.Id);
            if (pinCodeExists)
            {
                _messageDialogService.Show("O Código PIN já está a ser utilizador por outro utilizador", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the local validation before the database validation, so the service calls are
        /// skipped when the fields are already invalid.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save()
        {
            if (!Validate())
            {
                return;
            }

            if (!await ValidateDatabase())
            {
                return;
            }

            // Saves a clone, so the password hash and the rebuilt UserRoles are not written back
            // into the displayed model.
            var entity = UserModel.GetEntity().GetClone();

            if (!string.IsNullOrWhiteSpace(Password))
            {
                entity.Password = BCrypt.Net.BCrypt.HashPassword(Password);
            }

            // UserRoles is rebuilt entirely from the ticked items, holding only RoleIds.
            entity.UserRoles = [.. SelectableRoles.Where(r => r.IsSelected).Select(r => r.Item).Select(r => new UserRole()
            {
                RoleId = r.Id!.Value
            })];

            // Chosen before saving, since a new record's Id is only known after SaveAsync returns
            // it.
            var message = !entity.Id.HasValue ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var id = await _userService.SaveAsync(entity);

                // Reloads by the returned id, so the form shows the stored state with a fresh
                // model and a cleared Password.
                await LoadUserAsync(id);

                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception employeeEx)
            {
                StringBuilder sb = new StringBuilder();
                // Walks the InnerException chain so the dialog lists every message, one per line.
                while (employeeEx != null)
                {
                    sb.AppendLine(employeeEx.Message);
                    employeeEx = employeeEx.InnerException;
                }

                _messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
            }
        }

        /// <summary>
        /// Save needs an unsaved change and a user that is not a system user.
        /// </summary>
        protected bool CanSave()
        {
            if (this.IsViewMode)
            {
                return false;
            }

            if (!this.UserModel.IsChanged)
            {
                return false;
            }

            return true;
        }

        [RelayCommand()]
        private void New()
        {
            PrepareNewUser();
        }

        private bool CanDuplicate() => UserModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateUser();
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Repeats the CanDelete guards because the command's enabled state can be stale when
            // it is invoked.
            if (this.IsViewMode)
            {
                return;
            }

            if (this.UserModel.Id == null)
            {
                return;
            }

            if (this._messageDialogService.Show("Tem a certeza que quer apagar este utilizador?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question) != MessageDialogResult.OK)
            {
                return;
            }

            try
            {
                await _userService.DeleteAsync(UserModel.GetEntity());
                // After a successful delete, the form switches to a blank new user.
                PrepareNewUser();
            }
            catch (Exception ex)
            {
                this._messageDialogService.Show("Erro ao apagar utilizador: " + ex.Message, "Apagar Utilizador", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        protected bool CanDelete()
        {
            if (this.IsViewMode)
            {
                return false;
            }

            if (!this.UserModel.Id.HasValue)
            {
                return false;
            }

            return true;
        }

        [RelayCommand()]
        private async Task First()
        {
            var firstUser = await _userService.GetFirstAsync();
            // Does nothing when there is no user or the first user is already shown. Previous,
            // Next and Last follow the same rule.
            if (firstUser is null || firstUser.Id == this.UserModel.Id)
            {
                return;
            }

            await LoadUserAsync(firstUser.Id!.Value);
        }

        [RelayCommand()]
        private async Task Next()
        {
            // Next and Previous step relative to the loaded user's Id, so they do nothing for an
            // unsaved user.
            if (this.UserModel.Id is null)
            {
                return;
            }

            var nextUser = await _userService.GetNextAsync(this.UserModel.Id!.Value);
            if (nextUser is null || nextUser.Id == this.UserModel.Id)
            {
                return;
            }

            await LoadUserAsync(nextUser.Id!.Value);
        }

        [RelayCommand()]
        private async Task Previous()
        {
            if (this.UserModel.Id is null)
            {
                return;
            }

            var previousUser = await _userService.GetPreviousAsync(this.UserModel.Id!.Value);
            if (previousUser is null || previousUser.Id == this.UserModel.Id)
            {
                return;
            }

            await LoadUserAsync(previousUser.Id!.Value);
        }

        [RelayCommand()]
        private async Task Last()
        {
            var lastUser = await _userService.GetLastAsync();
            if (lastUser is null || lastUser.Id == this.UserModel.Id)
            {
                return;
            }

            await LoadUserAsync(lastUser.Id!.Value);
        }

        /// <summary>
        /// System users are view-only, which disables Save and Delete.
        /// </summary>
        public bool IsViewMode => UserModel.IsSystemUser;

        // A new password alone is a change to save (Save hashes it into the user).
        partial void OnPasswordChanged(string value)
        {
            if (!string.IsNullOrEmpty(value)) UserModel.IsChanged = true;
        }

        /// <summary>
        /// Moves the IsChanged/IsSystemUser handler from the old model to the new one, so a
        /// replaced model no longer drives the commands. It then re-syncs the role ticks and
        /// refreshes IsViewMode and Save.
        /// </summary>
        partial void OnUserModelChanged(UserModel? oldValue, UserModel newValue)
        {
            if (oldValue is not null)
            {
                oldValue.PropertyChanged -= UserModel_PropertyChanged;
            }

            RefreshRoleSelections();

            // Subscribe to new value
            newValue.PropertyChanged += UserModel_PropertyChanged;
            OnPropertyChanged(nameof(IsViewMode));
            SaveCommand.NotifyCanExecuteChanged();
        }
    }
}
