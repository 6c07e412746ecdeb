/*
 * Loads the list of countries and then the single company record into an editable CompanyModel,
 * and saves edits back through the company service. The constructor starts loading without
 * waiting; any load failure is logged, shown in a dialog and raises RequestClose. Countries are
 * fetched before the company because LoadCompanyAsync matches the company's country against that
 * list. SaveCommand is enabled only while the model reports IsChanged, and a save validates,
 * updates, reloads the company and shows a toast. Each time CompanyModel is replaced, the old
 * instance is unhooked and disposed and the new one is hooked.
 */
using System.ComponentModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class CompanyDetailVM : ObservableObject
{
	#region [PROPERTIES]

	public Window? Window { get; set; } = null;

	/// <summary>
	/// Raised by Cancel and by a failed initialization; whoever shows this view model is expected
	/// to close it in response.
	/// </summary>
	public event Action? RequestClose;

	[ObservableProperty] private List<Country> countries = [];

	/// <summary>
	/// Replacing the model re-evaluates SaveCommand, and OnCompanyModelChanged moves the change
	/// subscription to the new instance.
	/// </summary>
	[ObservableProperty, NotifyCanExecuteChangedFor(nameof(SaveCommand))]
	private CompanyModel companyModel = new();

	#endregion [PROPERTIES]

	#region [FIELDS]

	private readonly ICompanyService _companyService;
	private readonly CompanyValidator _companyValidator = new();
	private readonly ICountryService _countryService;

	private readonly ILogger<CompanyDetailVM> _logger;
	private readonly IMessageDialogService _messageDialogService;
	private readonly IToastManager _toastManager;
	private readonly IUIThreadHelper _uiThreadHelper;

	#endregion [FIELDS]

	#region [CONSTRUCTORS]

	public CompanyDetailVM()
	{
		// Dependencies come from the static service locator, so the parameterless constructor can
		// be used directly, for example from XAML.
		_companyService = ServiceLocator.GetRequiredService<ICompanyService>();
		_countryService = ServiceLocator.GetRequiredService<ICountryService>();

		_logger = ServiceLocator.GetRequiredService<ILogger<CompanyDetailVM>>();
		_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
		_toastManager = ServiceLocator.GetRequiredService<IToastManager>();
		_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
		// Fire-and-forget: the constructor returns before loading ends, and InitializeAsync
		// catches its own exceptions.
		_ = InitializeAsync();
	}

	#endregion [CONSTRUCTORS]

	#region [METHODS]

	/// <summary>
	/// Initialize the data for the backoffice ViewModel.
	/// </summary>
	/// <returns></returns>
	private async Task InitializeAsync()
	{
		try
		{
			// Countries load first because LoadCompanyAsync looks the company's country up in the
			// Countries list.
			await RefreshDataAsync();
			await LoadCompanyAsync();
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Erro ao inicializar ProductDetailVM");
			// On any load failure, the user sees the message and the window is asked to close, so
			// a half-loaded form is not left open.
			_messageDialogService.Show(ex.Message, "", MessageDialogButton.Ok, MessageDialogIcon.Error);

			// Close window
			RequestClose?.Invoke();
		}
	}

	/// <summary>
	/// Refresh data
	/// </summary>
	/// <returns></returns>
	protected async Task RefreshDataAsync()
	{
		Task[] tasks = [RefreshCountriesAsync()];
		await Task.WhenAll(tasks);
	}

	/// <summary>
	/// RefreshCountriesAsync
	/// </summary>
	/// <returns></returns>
	protected async Task RefreshCountriesAsync()
	{
		List<Country> countries = await _countryService.GetAllAsync();
		_uiThreadHelper.RunOnUIThread(() =>
		{
			// Building a new list gives Countries a new reference, so the generated setter sees a
			// changed value and notifies the bindings.
			List<Country> loaded = [];
			foreach (Country country in countries)
			{
				loaded.Add(country);
			}
			Countries = loaded;
		});
	}

	/// <summary>
	/// LoadCompanyAsync
	/// </summary>
	/// <returns></returns>
	protected async Task LoadCompanyAsync()
	{
		Company company = await _companyService.GetAsync();

		// Use the country instance from the loaded list so the form can select it.
		if (company.Country != null)
		{
			// Example: with CountryId 3, the Countries item whose Id is 3 replaces the loaded
			// object; if no item matches, Country becomes null.
			company.Country = Countries.FirstOrDefault(c => c.Id == company.CountryId);
		}

		// Assigning a new model runs OnCompanyModelChanged, which hooks this instance and disposes
		// the previous one.
		CompanyModel = new(company);
	}

	/// <summary>
	/// Handle property changes
	/// </summary>
	private void CompanyModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		// Only IsChanged affects CanSave, so other property changes are ignored here.
		if (e.PropertyName == nameof(CompanyModel.IsChanged))
		{
			SaveCommand.NotifyCanExecuteChanged();
		}
	}

	/// <summary>
	/// Validate
	/// </summary>
	/// <param name="company"></param>
	/// <returns></returns>
	protected bool Validate(Company company)
	{
		ValidationResult validationResult = CompanyValidator.Validate(company);
		// An invalid company shows its Reason and returns false, and Save stops before calling the
		// service.
		if (!validationResult.IsValid)
		{
			_messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Save the record
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanSave))]
	public async Task Save()
	{
		Company company = CompanyModel.GetEntity();
		if (!Validate(company))
		{
			return;
		}
		// A company without an Id gets the "created" message; one with an Id gets the "updated"
		// message.
		string message = company.Id == null ? "Registo Criado!" : "Registo Atualizado!";
		try
		{
			await _companyService.UpdateAsync(company);

			// Ensure UI is reset and ready for changes
			await LoadCompanyAsync(); // Reload from DB to ensure we're synced

			// The toast appears only after both the update and the reload succeed.
			_toastManager.Show(message, "Successo", "WindowArea");
		}
		catch (Exception ex)
		{
			// A failure in either the update or the reload ends here, and the current model stays
			// on screen.
			_messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
		}
	}

	/// <summary>
	/// Validate if can save.
	/// </summary>
	/// <returns></returns>
	private bool CanSave()
	{
		return CompanyModel.IsChanged;
	}

	/// <summary>
	/// Cancel the operation
	/// </summary>
	[RelayCommand]
	public void Cancel()
	{
		RequestClose?.Invoke();
	}

	/// <summary>
	/// Track changes of the current company model
	/// </summary>
	partial void OnCompanyModelChanged(CompanyModel? oldValue, CompanyModel newValue)
	{
		if (oldValue != null)
		{
			// Unhook before disposing, so a discarded model can no longer toggle SaveCommand.
			oldValue.PropertyChanged -= CompanyModel_PropertyChanged;
			((IDisposable)oldValue).Dispose();
		}
		if (newValue != null)
		{
			newValue.PropertyChanged += CompanyModel_PropertyChanged;
		}
	}

	#endregion [METHODS]
}
