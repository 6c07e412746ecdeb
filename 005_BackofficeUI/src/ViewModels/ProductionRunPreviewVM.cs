/*
 * Holds the list of egg graders for a production run preview and the id of the chosen grader. The
 * constructor starts an unawaited load that fills EggGraders on the UI thread, selects the first
 * grader, and shows an error dialog if loading fails. A later EggGrader change event reloads the
 * list but leaves the selected id as it was.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class ProductionRunPreviewVM : ObservableObject
{
	public Window Window;
	private readonly IEntityEventStore _entityEventStore;
	private readonly IEggGraderService _eggGraderService;
	private readonly IMessageDialogService _messageDialogService;
	private readonly IUIThreadHelper _uiThreadHelper;

	public ObservableCollection<EggGrader> EggGraders { get; } = new();

	[ObservableProperty]
	public partial Guid? SelectedEggGraderId { get; set; }

	public ProductionRunPreviewVM(IEntityEventStore entityEventStore, IEggGraderService eggGraderService, IMessageDialogService messageDialogService, IUIThreadHelper uiThreadHelper)
	{
		_entityEventStore = entityEventStore;
		_eggGraderService = eggGraderService;
		_messageDialogService = messageDialogService;
		_uiThreadHelper = uiThreadHelper;

		// Each EggGrader change reloads the whole list from the service.
		_entityEventStore.RegisterHandler<EntityChangedEvent<EggGrader, Guid>>(_ => RefreshEggGradersAsync());
		// Not awaited; InititalizeAsync catches and reports its own errors.
		InititalizeAsync();
	}

	private async Task InititalizeAsync()
	{
		try
		{
			await RefreshDataAsync();
			// Null when there are no graders.
			SelectedEggGraderId = EggGraders.FirstOrDefault()?.Id;
		}
		catch (Exception ex)
		{
			_messageDialogService.ShowError($"Erro ao carregar os dados: {ex.Message}", "Erro");
		}
	}

	private async Task RefreshDataAsync()
	{
		await Task.WhenAll(
			RefreshEggGradersAsync()
		);
	}

	private async Task RefreshEggGradersAsync()
	{
		var eggGraders = await _eggGraderService.GetAllAsync();

		//Update UI
		await _uiThreadHelper.RunOnUIThreadAsync(() =>
		{
			EggGraders.Clear();
			foreach (var eggGrader in eggGraders)
			{
				EggGraders.Add(eggGrader);
			}
		});
	}
}
