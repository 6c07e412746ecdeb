/*
 * Drives an employee edit window. The constructor starts loading the country list, then shows
 * either a blank active employee or the stored one for the given id. The current EmployeeModel is
 * the shared state that every command reads or replaces. Replacing it goes through the generated
 * hook, which detaches and disposes the old model and subscribes to the new one so Save follows
 * its IsChanged flag. Save validates locally, then checks code uniqueness through the service,
 * saves and reloads the stored record. The navigation commands fetch the first, next, previous or
 * last record from the service and load it.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;

using Backoffice.UI.Views;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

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

using static Shared.DI.Infrastructure.ServiceLocator;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// ViewModel for editing employee details.
/// </summary>
public partial class EmployeeDetailVM : ObservableObject
{
    private readonly IEmployeeService _employeeService = GetRequiredService<IEmployeeService>();
    private readonly ICountryService _countryService = GetRequiredService<ICountryService>();
    private readonly IMessageDialogService _messageDialogService = GetRequiredService<IMessageDialogService>();
    private readonly IToastManager _toastManager = GetRequiredService<IToastManager>();
    private readonly IUIThreadHelper _uiThreadHelper = GetRequiredService<IUIThreadHelper>();

    private readonly EmployeeValidator _employeeValidator = new();

    /// <summary>
    /// Gets or sets the associated window.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Raised by Cancel and when initialization fails; the view that owns the window has to
    /// subscribe for the window to actually close.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// Gets or sets the employee model.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private EmployeeModel employeeModel = new();

    /// <summary>
    /// Gets the collection of countries.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<Country> countries = [];

    /// <summary>
    /// Initializes a new instance of the <see cref="EmployeeDetailVM"/> class.
    /// </summary>
    /// <param name="employeeId">The employee ID to load, or null for a new employee.</param>
    public EmployeeDetailVM(Guid? employeeId = default)
    {
        // The task is discarded, so the constructor returns before any data arrives; failures are
        // handled inside InitializeAsync, not by the caller.
        _ = InitializeAsync(employeeId);
    }

    private async Task InitializeAsync(Guid? employeeId)
    {
        try
        {
            // Awaited before the employee is set, so the country list is already filled when
            // EmployeeModel changes.
            await RefreshData();

            if (!employeeId.HasValue)
            {
                PrepareNewEmployee();
                return;
            }

            await LoadEmployeeAsync(employeeId.Value);
        }
        catch (Exception ex)
        {
            // Any failure lands here, including the "not found" exception from LoadEmployeeAsync,
            // and the window is asked to close.
            _messageDialogService.Show($"Erro ao inicializar: {ex.Message}", "Erro",
                MessageDialogButton.OK, MessageDialogIcon.Error);
            RequestClose?.Invoke();
        }
    }

    private async Task RefreshData()
    {
        // Further refresh tasks can be added to this array and they will run concurrently under
        // WhenAll.
        Task[] tasks =
        [
            RefreshCountries()
        ];

        await Task.WhenAll(tasks);
    }

    private async Task RefreshCountries()
    {
        // The fetch and the rebuild run through the UI thread helper because the bound collection
        // is modified. Clearing and refilling keeps the same collection instance, so existing
        // bindings stay attached.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Country> countriesResult = await _countryService.GetAllAsync();
            Countries.Clear();
            foreach (Country c in countriesResult)
                Countries.Add(c);
        });
    }

    private void PrepareNewEmployee()
    {
        // Assigning here triggers OnEmployeeModelChanged. The new model has no Id, so Duplicate
        // and Delete become disabled.
        EmployeeModel = new EmployeeModel()
        {
            IsActive = true
        };
    }

    /// <summary>
    /// Duplicates the current employee by removing the ID and code.
    /// </summary>
    private void DuplicateEmployee()
    {
        // The entity is read before EmployeeModel is replaced, because the replacement disposes
        // the old model. Clearing Id makes Save treat the copy as a create. Clearing Code keeps
        // the copy from carrying the original's code, which ValidateDatabase would reject as a
        // duplicate. For example, "Ana" becomes "Ana (copia)".
        Employee newEmployee = EmployeeModel.GetEntity();
        newEmployee.Id = null;
        newEmployee.Code = string.Empty;
        newEmployee.Name += " (copia)";
        EmployeeModel = new EmployeeModel(newEmployee);
    }

    /// <summary>
    /// Loads an employee by ID.
    /// </summary>
    private async Task LoadEmployeeAsync(Guid employeeId)
    {
        // The User navigation is included so the linked user is available after the load.
        string[] includes = [nameof(Employee.User)];
        Employee employee = await _employeeService.FindByIdAsync(employeeId, includes)
            ?? throw new Exception("Funcionário não encontrado");

        EmployeeModel = new EmployeeModel(employee);
    }

    /// <summary>
    /// Only IsChanged notifications re-query SaveCommand; other property edits do not.
    /// </summary>
    private void EmployeeModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(EmployeeModel.IsChanged))
            SaveCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Clears the selected user from the employee.
    /// </summary>
    [RelayCommand]
    protected void UserClear()
    {
        // Only the model changes here; nothing is stored until Save runs.
        EmployeeModel.User = null;
    }

    /// <summary>
    /// Shows the user search window and returns the selected user.
    /// </summary>
    /// <returns>The selected user, or null if canceled.</returns>
    protected User? ShowUserSearchWindow()
    {
        UserSearchWindow window = new()
        {
            Owner = Window,
        };

        // ShowDialog blocks until the window closes; a result of false or null gives null, so the
        // caller leaves the employee unchanged.
        return window.ShowDialog() != true ? null : window.Result;
    }

    /// <summary>
    /// Opens user search to select a user for the employee.
    /// </summary>
    [RelayCommand]
    protected void UserSearch()
    {
        User? user = ShowUserSearchWindow();
        if (user == null)
            return;

        EmployeeModel.User = user;
    }

    /// <summary>
    /// Validates the employee entity.
    /// </summary>
    protected bool Validate(Employee employee)
    {
        // When the result is invalid, its Reason is shown in an error dialog and false stops the
        // save.
        ValidationResult validationResult = EmployeeValidator.Validate(employee);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Validates the employee against the database.
    /// </summary>
    protected async Task<bool> ValidateDatabase(Employee employee)
    {
        // A match with the same Id is the record itself being updated. A new employee has a null
        // Id, so any match counts as a conflict. For example, a new employee with code "E01",
        // where "E01" already exists, is rejected.
        Employee? existingEmployee = await _employeeService.FindByCodeAsync(employee.Code);
        if (existingEmployee != null && existingEmployee.Id != employee.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação",
                MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        return true;
    }

    /// <summary>
    /// Saves the employee.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        Employee employee = EmployeeModel.GetEntity();

        if (!Validate(employee))
            return;

        if (!await ValidateDatabase(employee))
            return;

        // The message is chosen from the Id as it is before the save call.
        string message = !employee.Id.HasValue ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            Guid employeeId = await _employeeService.SaveAsync(employee);
            // Reloads by the returned id so the form shows the stored record, including a newly
            // assigned Id.
            await LoadEmployeeAsync(employeeId);

            _toastManager.Show(message, "Sucesso", "WindowArea");
        }
        catch (Exception ex)
        {
            // Walks the exception chain and writes one message per line. For example, an outer
            // "save failed" wrapping "duplicate key" produces two lines.
            StringBuilder sb = new();
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
        }
    }

    /// <summary>
    /// Re-evaluated when EmployeeModel is replaced, through NotifyCanExecuteChangedFor, and when
    /// the model raises IsChanged.
    /// </summary>
    private bool CanSave() => EmployeeModel.IsChanged;

    /// <summary>
    /// Closes the window.
    /// </summary>
    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Prepares a new employee.
    /// </summary>
    [RelayCommand]
    private void New()
    {
        PrepareNewEmployee();
    }

    /// <summary>
    /// Duplicates the current employee.
    /// </summary>
    private bool CanDuplicate() => EmployeeModel.Id != null;

    /// <summary>
    /// Enabled only for a stored record. The copy has a null Id, so the command disables itself
    /// after running.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateEmployee();
    }

    /// <summary>
    /// Deletes the current employee.
    /// </summary>
    private bool CanDelete() => EmployeeModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        // Nothing is deleted unless the user answers OK.
        MessageDialogResult result = _messageDialogService.Show("Tem a certeza que quer apagar este funcionário?", "Confirmação",
            MessageDialogButton.OKCancel, MessageDialogIcon.Question);

        if (result != MessageDialogResult.OK)
            return;

        try
        {
            // On success the form resets to a blank new employee; on failure the current record
            // stays shown.
            await _employeeService.DeleteAsync(EmployeeModel.GetEntity());
            PrepareNewEmployee();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao apagar funcionário: {ex.Message}", "Apagar Funcionário",
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Navigates to the first employee.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        Employee? firstEmployee = await _employeeService.GetFirstAsync();
        // Returns when there are no employees or the first one is already displayed.
        if (firstEmployee == null || firstEmployee.Id == EmployeeModel.Id)
            return;

        await LoadEmployeeAsync(firstEmployee.Id!.Value);
    }

    /// <summary>
    /// Navigates to the next employee.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        // Next and Previous need a stored record as their anchor, so an unsaved new employee does
        // not navigate.
        if (!EmployeeModel.Id.HasValue)
            return;

        Employee? nextEmployee = await _employeeService.GetNextAsync(EmployeeModel.Id.Value);
        // A null result or the same Id means there is nothing to move to, so no reload happens.
        if (nextEmployee == null || nextEmployee.Id == EmployeeModel.Id)
            return;

        await LoadEmployeeAsync(nextEmployee.Id!.Value);
    }

    /// <summary>
    /// Navigates to the previous employee.
    /// </summary>
    [RelayCommand]
    private async Task Previous()
    {
        if (!EmployeeModel.Id.HasValue)
            return;

        Employee? previousEmployee = await _employeeService.GetPreviousAsync(EmployeeModel.Id.Value);
        // Same guard as Next, going in the other direction.
        if (previousEmployee == null || previousEmployee.Id == EmployeeModel.Id)
            return;

        await LoadEmployeeAsync(previousEmployee.Id!.Value);
    }

    /// <summary>
    /// Navigates to the last employee.
    /// </summary>
    [RelayCommand]
    private async Task Last()
    {
        Employee? lastEmployee = await _employeeService.GetLastAsync();
        // Returns when there are no employees or the last one is already displayed.
        if (lastEmployee == null || lastEmployee.Id == EmployeeModel.Id)
            return;

        await LoadEmployeeAsync(lastEmployee.Id!.Value);
    }

    /// <summary>
    /// Called by the generated setter. The handler is removed before Dispose so the discarded model
    /// no longer reaches this view model. Any data needed from the old model must be read before
    /// assigning a new one.
    /// </summary>
    partial void OnEmployeeModelChanged(EmployeeModel? oldValue, EmployeeModel? newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= EmployeeModel_PropertyChanged;
            oldValue.Dispose();
        }

        if (newValue != null)
            newValue.PropertyChanged += EmployeeModel_PropertyChanged;
    }
}
