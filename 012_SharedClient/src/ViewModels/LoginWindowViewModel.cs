using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Enums;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using Velopack;

namespace Shared.Client.ViewModels
{
    /// <summary>
    /// ViewModel for the Login interface.
    /// </summary>
    public partial class LoginWindowViewModel : ObservableObject
    {
        // Services
        private readonly IAuthService _authService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Event to request closing the window with a dialog result.
        /// </summary>
        public event Action<bool, LoginWindowResult>? RequestClose;

        /// <summary>
        /// Event to request an action on the password field
        /// </summary>
        public event Action? ClearPassword;

        /// <summary>
        /// Event to request an action on the pin field
        /// </summary>
        public event Action? ClearPin;

        // ==================================================================================
        // ATTRIBUTES
        // ==================================================================================
        [ObservableProperty]
        private string username = "";

        [ObservableProperty]
        private string password = "";

        [ObservableProperty]
        private bool isBackofficeLoginVisible = true;

        [ObservableProperty]
        private bool isTouchLoginVisible = false;

        [ObservableProperty]
        private bool isBackofficeLoginAvailable = true;

        [ObservableProperty]
        private bool isTouchLoginAvailable = true;

        [ObservableProperty]
        private bool isBackofficeLoginButtonVisible;

        [ObservableProperty]
        private bool isTouchLoginButtonVisible;

        /// <summary>
        /// Constructor for the ViewModel.
        /// </summary>
        public LoginWindowViewModel(
            IList<ApplicationMode>? availableApplicationModes = null,
            ApplicationMode? initialApplicationMode = ApplicationMode.Backoffice)
        {
            // Retrieve services from the DI container
            _authService = ServiceLocator.GetRequiredService<IAuthService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Handles the application modes
            if (availableApplicationModes != null)
            {
                // A supplied list replaces the defaults, where both modes are available, so only
                // the modes it names are enabled. An empty list, or one naming neither mode,
                // leaves both off and the next check throws.
                this.IsBackofficeLoginAvailable = false;
                this.IsTouchLoginAvailable = false;

                foreach (var applicationMode in availableApplicationModes)
                {
                    // Process (the barn terminal) logs in by PIN like Touch. Other modes are
                    // skipped, and a mode listed twice just sets the same flag again.
                    switch(applicationMode)
                    {
                        case ApplicationMode.Backoffice:
                            this.IsBackofficeLoginAvailable = true;
                            break;

                        case ApplicationMode.Touch:
                        case ApplicationMode.Process:
                            this.IsTouchLoginAvailable = true;
                            break;
                    }
                }
            }

            // Check for some conditions
            if (!this.IsBackofficeLoginAvailable && !this.IsTouchLoginAvailable)
                throw new Exception("Erro interno - tipos de login");

            // When only one mode is available, the start mode is forced to that mode and the
            // caller's initial mode is ignored, so the screen never opens on a form the user
            // cannot use.
            if (!this.IsBackofficeLoginAvailable || !this.IsTouchLoginAvailable)
                initialApplicationMode = IsBackofficeLoginAvailable ? ApplicationMode.Backoffice : ApplicationMode.Touch;


            // Backoffice is visible by default, so any value other than Touch, including null,
            // opens the user name and password form.
            if (initialApplicationMode == ApplicationMode.Touch)
            {
                this.IsBackofficeLoginVisible = false;
                this.IsTouchLoginVisible = true;
            }

            // Handle the both buttons
            this.IsBackofficeLoginButtonVisible = IsBackofficeLoginAvailable ? true : false;
            this.IsTouchLoginButtonVisible = IsTouchLoginAvailable ? true : false;
        }

        /// <summary>
        /// Command to toggle the visibility of the touch login component and switch the visibility of the backoffice login component.
        /// </summary>
        [RelayCommand]
        public void GoTouch()
        {
            // These two flags are always set together, so exactly one login form is visible at a
            // time.
            IsBackofficeLoginVisible = false;
            IsTouchLoginVisible = true;
        }

        /// <summary>
        /// Command to toggle the visibility of the backoffice login component and switch the visibility of the touch login component.
        /// </summary>
        [RelayCommand]
        public void GoBackoffice()
        {
            IsBackofficeLoginVisible = true;
            IsTouchLoginVisible = false;
        }

        /// <summary>
        /// Command to login in to backoffice.
        /// </summary>
        [RelayCommand]
        public async Task BackofficeLogin()
        {
            // The user name is checked before the password, so a single attempt shows at most one
            // warning and the service is never called with blank or whitespace-only input.
            if (String.IsNullOrWhiteSpace(Username))
            {
                _messageDialogService.Show("Nome de utilizador inválido ou vazio", "Erro Validação",  MessageDialogButton.OK, MessageDialogIcon.Warning);
                return;
            }

            if (String.IsNullOrWhiteSpace(Password))
            {
                _messageDialogService.Show("Senha inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return;
            }

            // Handle the login
            var authLoginResult = await _authService.Login(Username, Password);

            // A null result means the credentials were rejected. Only the password is cleared, so
            // the user name stays filled for the next try.
            if (authLoginResult == null)
            {
                _messageDialogService.Show("Autenticação falhou", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                ClearPassword?.Invoke();
                return;
            }

            // Success
            RequestClose?.Invoke
                (
                    true,
                    new LoginWindowResult
                    {
                        UserId = authLoginResult.User.Id!.Value,
                        ApplicationMode = ApplicationMode.Backoffice
                    }
                );
        }

        /// <summary>
        /// Command to login into touch
        /// </summary>
        [RelayCommand]
        public async Task TouchLogin(string? password)
        {
            // Validation
            if (String.IsNullOrWhiteSpace(password))
            {
                // The PIN comes in as the command parameter rather than a bound property, and a
                // blank or whitespace-only value is rejected before the service is called.
                _messageDialogService.Show("Senha inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                return;
            }

            // Handle the login
            var authLoginResult = await _authService.LoginWithPinCode(password);

            if (authLoginResult == null)
            {
                _messageDialogService.Show("Autenticação falhou", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Warning);
                // The PIN field is cleared after a rejected PIN so the next entry starts empty.
                ClearPin?.Invoke();
                return;
            }

            // Success
            RequestClose?.Invoke
                (
                    true,
                    new LoginWindowResult
                    {
                        UserId = authLoginResult.User.Id!.Value,
                        ApplicationMode = ApplicationMode.Touch
                    }
                );
        }

        /// <summary>
        /// Command to cancel the login
        /// </summary>
        [RelayCommand]
        public void Cancel()
        {
            // Cancel closes with a false result and no payload, so handlers of RequestClose must
            // check the flag before reading the result.
            RequestClose?.Invoke(false, null!);
        }
    }

    /// <summary>
    /// Result payload returned by the login window.
    /// </summary>
    public class LoginWindowResult
    {
        /// <summary>
        /// Both members are required and init-only, so every successful result carries the user and
        /// the mode that was used.
        /// </summary>
        public required Guid UserId { get; init; }
        public required ApplicationMode ApplicationMode { get; init; }
    }
}
