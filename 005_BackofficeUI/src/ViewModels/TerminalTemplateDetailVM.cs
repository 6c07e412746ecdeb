/*
 * Backs a WPF editor for one terminal template: its model plus two lists of template screens,
 * those chosen for the template and the active ones still available. The constructor resolves
 * services, binds a name-sorted view over the available list and starts loading either a blank
 * template or a stored one. Screens move between the lists by double-click commands or drag and
 * drop, and the order of the chosen list becomes each screen's SortOrder on save. Every load or
 * reset rebuilds the chosen list first and then the available list, because the available list
 * excludes whatever is already chosen.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Shell;

namespace Backoffice.UI.ViewModels
{
    public partial class TerminalTemplateDetailVM : ObservableObject, GongSolutions.Wpf.DragDrop.IDropTarget
    {
        #region Services
        private readonly IMessageDialogService _messageDialogService;
        private readonly ITerminalTemplateService _terminalTemplateService;              
        #endregion

        #region DI Services
        private readonly ITerminalScreenService _terminalScreenService;              
        private readonly IUIThreadHelper _uiThreadHelper;
        #endregion

        public Window Window { get; set; }

        #region Main View M
        /// <summary>
        /// Replacing the model re-evaluates CanDuplicate and CanDelete, so both commands turn off
        /// whenever the new model has no Id (new or duplicated, unsaved).
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private TerminalTemplateModel _terminalTemplateModel = new();

        [ObservableProperty]
        private ObservableCollection<TerminalTemplateScreen> _availableTerminalTemplateScreens = new();

        [ObservableProperty]
        private ObservableCollection<TerminalTemplateScreen> _chosenTerminalTemplateScreens = new();

        /// <summary>
        /// The available grid binds through this view, so its items show sorted by screen name
        /// whatever their order in the underlying collection.
        /// </summary>
        [ObservableProperty]
        private CollectionViewSource _availableTerminalTemplateScreensView;

        [ObservableProperty]        
        private TerminalTemplateScreen _selectedAvailableTerminalTemplateScreen;

        [ObservableProperty]
        private TerminalTemplateScreen _selectedChosenTerminalTemplateScreen;        
        #endregion

        #region Main View C
        public TerminalTemplateDetailVM(Guid? terminalTemplateId = null)
        {
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _terminalTemplateService = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
            _terminalScreenService = ServiceLocator.GetRequiredService<ITerminalScreenService>();                        
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();            
            #region Collections View

            AvailableTerminalTemplateScreensView = new CollectionViewSource();
            AvailableTerminalTemplateScreensView.SortDescriptions.Add(new SortDescription($"{nameof(TerminalTemplateScreen.TerminalScreen)}.{nameof(TerminalTemplateScreen.TerminalScreen.Name)}", ListSortDirection.Ascending));
            // The view wraps this exact collection instance; refreshes clear and refill it rather
            // than assigning a new one, which keeps the view attached.
            AvailableTerminalTemplateScreensView.Source = AvailableTerminalTemplateScreens;
            #endregion

            // The task is not awaited, so the instance is returned before any data arrives, and
            // load errors surface only through the dialog in InitializeAsync.
            InitializeAsync(terminalTemplateId);
        }
        #endregion

        #region Drag and Drop
        void GongSolutions.Wpf.DragDrop.IDropTarget.DragOver(GongSolutions.Wpf.DragDrop.IDropInfo dropInfo)
        {
            // Both variables come from the dragged data, so anything that is not a
            // TerminalTemplateScreen is refused here.
            var sourceItem = dropInfo.Data as TerminalTemplateScreen;
            var targetItem = dropInfo.Data as TerminalTemplateScreen;

            if (sourceItem == null || targetItem == null)
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }

            if (sourceItem != targetItem)
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }

            if (!dropInfo.IsSameDragDropContextAsSource)
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }

            // Get source collection
            ObservableCollection<TerminalTemplateScreen> GetSourceCollection(GongSolutions.Wpf.DragDrop.IDropInfo info)
            {
                // Despite its name, this resolves the drop target; a sorted grid exposes a
                // ListCollectionView, which is unwrapped to the ObservableCollection behind it so
                // it can be compared with the view model's lists.
                if (info.TargetCollection is ListCollectionView lcv)
                    return lcv.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
                return info.TargetCollection as ObservableCollection<TerminalTemplateScreen>;
            }

            var targetCollection = GetSourceCollection(dropInfo);

            // Reordering inside the available list is refused because its sorted view would
            // override any order, while a move into it from the chosen grid is allowed.
            if (targetCollection == AvailableTerminalTemplateScreens)
            {
                if (dropInfo.VisualTarget == dropInfo.DragInfo.VisualSource)
                {
                    dropInfo.Effects = DragDropEffects.None;
                    return;
                }
            }
            else
            {
                // Targets other than the available list, such as the chosen grid, get a highlight
                // adorner and accept the move.
                dropInfo.DropTargetAdorner = GongSolutions.Wpf.DragDrop.DropTargetAdorners.Highlight;
            }

            dropInfo.Effects = DragDropEffects.Move;
        }

        void GongSolutions.Wpf.DragDrop.IDropTarget.Drop(GongSolutions.Wpf.DragDrop.IDropInfo dropInfo)
        {
            var sourceItem = dropInfo.Data as TerminalTemplateScreen;
            var targetItem = dropInfo.Data as TerminalTemplateScreen;

            if (sourceItem == null || targetItem == null)
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }

            if (sourceItem != targetItem)
            {
                return;
            }

            ObservableCollection<TerminalTemplateScreen> GetSourceCollection(GongSolutions.Wpf.DragDrop.IDropInfo info)
            {
                // Uses the drag's source collection, unwrapping a ListCollectionView the same way,
                // so the item is removed from the real list behind the grid.
                if (info.DragInfo.SourceCollection is ListCollectionView lcv)
                    return lcv.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
                return info.DragInfo.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
            }

            ObservableCollection<TerminalTemplateScreen> GetTargetCollection(GongSolutions.Wpf.DragDrop.IDropInfo info)
            {
                if (info.TargetCollection is ListCollectionView lcv)
                    return lcv.SourceCollection as ObservableCollection<TerminalTemplateScreen>;
                return info.TargetCollection as ObservableCollection<TerminalTemplateScreen>;
            }

            var sourceCollection = GetSourceCollection(dropInfo);
            var targetCollection = GetTargetCollection(dropInfo);

            // Drops onto anything not backed by an ObservableCollection of template screens are
            // ignored.
            if (sourceCollection == null || targetCollection == null)
            {
                return;
            }

            var sourceIndex = sourceCollection.IndexOf(sourceItem);
            sourceCollection.Remove(sourceItem);

            var insertIndex = dropInfo.InsertIndex;
            // After removal, items past the old position shift left by one. Example: [A,B,C,D],
            // drag A (index 0) to insert index 3 before D; removal gives [B,C,D], the index drops
            // to 2, and insertion gives [B,C,A,D].
            if (sourceCollection == targetCollection && sourceIndex >= 0 && sourceIndex < insertIndex)
            {
                insertIndex--;
            }

            // Add to collection AFTER removal
            if (dropInfo.DropTargetAdorner == null)
            {
                // With no adorner the item is appended at the end of the target.
                targetCollection.Add(sourceItem);
            }
            else if (dropInfo.InsertPosition.HasFlag(GongSolutions.Wpf.DragDrop.RelativeInsertPosition.BeforeTargetItem)
                || dropInfo.InsertPosition.HasFlag(GongSolutions.Wpf.DragDrop.RelativeInsertPosition.AfterTargetItem))
            {
                // Only before/after positions use the computed index; any other position appends.
                targetCollection.Insert(insertIndex, sourceItem);
            }
            else
            {
                targetCollection.Add(sourceItem);
            }
        }
        #endregion

        #region Main Service Methods
        private async Task InitializeAsync(Guid? terminalTemplateId)
        {
            try
            {
                // Loads the available list first, while the chosen list is still empty, so it
                // holds all active screens until the load below refilters it.
                await RefreshDataAsync();

                if (terminalTemplateId == null)
                {
                    await PrepareNewTerminalTemplateAsync();
                }
                else
                {
                    await LoadTerminalTemplateAsync(terminalTemplateId.Value);
                }
            }
            catch (Exception ex)
            {
                // Any failure during start-up is reported as its message only; the editor stays
                // open with whatever was loaded.
                _messageDialogService.Show(ex.Message);
            }
        }
        private async Task RefreshDataAsync()
        {
            var refreshTerminalTemplateScreensTask = RefreshAvailableTerminalTemplateScreensAsync();

            // Awaits a single task; further refreshes could be started above and joined here.
            await Task.WhenAll(refreshTerminalTemplateScreensTask);
        }

        private async Task RefreshAvailableTerminalTemplateScreensAsync()
        {
            // Runs on the UI thread because the collections are bound to the view and are cleared
            // and refilled here.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Get all TerminalScreens
                var allTerminalScreens = (await _terminalScreenService.GetAllAsync()).Where(ts => !ChosenTerminalTemplateScreens.Any(tts => tts.TerminalScreenId == ts.Id)).Where(ts => ts.IsActive).ToList();

                // Clear Available Screens Collection
                AvailableTerminalTemplateScreens.Clear();

                // Create New TerminalTemplateScreen objects for Available TerminalScreens
                foreach (var screen in allTerminalScreens)
                {
                    // Each available screen is wrapped in a fresh TerminalTemplateScreen with only
                    // the screen link set; SortOrder is assigned when it is saved as chosen.
                    var terminalTemplateScreen = new TerminalTemplateScreen
                    {
                        TerminalScreenId = screen.Id,
                        TerminalScreen = screen                        
                    };
                    AvailableTerminalTemplateScreens.Add(terminalTemplateScreen);
                }
            });
        }                

        private async Task PrepareNewTerminalTemplateAsync()
        {
            // Clearing the chosen list before the refresh makes every active screen available
            // again.
            TerminalTemplateModel = new TerminalTemplateModel();
            ChosenTerminalTemplateScreens.Clear();

            await RefreshAvailableTerminalTemplateScreensAsync();
        }

        private void DuplicateTerminalTemplate()
        {
            var terminalTemplate = TerminalTemplateModel.GetEntity();
            // A null Id makes the next save create a new record; the chosen screens list is left
            // as it is and goes with the copy.
            terminalTemplate.Id = null;
            terminalTemplate.Name += " (copia)";
                        
            TerminalTemplateModel = new TerminalTemplateModel(terminalTemplate);
        }

        protected async Task LoadTerminalTemplateAsync(Guid terminalTemplateId)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Eager-loads the template's screen links and each link's screen, which the filter
                // and the grids below need.
                var includeProperties = new string[] { $"{nameof(TerminalTemplate.TerminalTemplateScreens)}", $"{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}" };

                // A missing template throws, and the message reaches the caller's catch.
                var terminalTemplate = await _terminalTemplateService.FindByIdAsync(terminalTemplateId, includeProperties)
                      ?? throw new Exception("Modelo de terminal não encontrado");
                
                TerminalTemplateModel = new TerminalTemplateModel(terminalTemplate);

                if (terminalTemplate.TerminalTemplateScreens != null)
                {
                    // Links whose screen is missing or inactive are dropped, and the rest are
                    // ordered by their saved SortOrder.
                    var orderedTerminalTemplateScreens = terminalTemplate.TerminalTemplateScreens
                        .Where(tts => tts.TerminalScreen != null && tts.TerminalScreen.IsActive)
                        .OrderBy(tts => tts.SortOrder);
                    
                    ChosenTerminalTemplateScreens.Clear();
                    foreach (var screen in orderedTerminalTemplateScreens)
                    {
                        ChosenTerminalTemplateScreens.Add(screen);
                    }
                }
            });

            // Runs after the chosen list is rebuilt so the available list excludes the loaded
            // screens.
            await RefreshAvailableTerminalTemplateScreensAsync();
        }

        /// <summary>
        /// The only rule is a non-blank name; failing it shows an error dialog and returns false.
        /// </summary>
        protected async Task<bool> Validate()
        {
            if (String.IsNullOrWhiteSpace(TerminalTemplateModel.Name))
            {
                _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            return await Task.FromResult(true);
        }
        #endregion

        #region Commands

        [RelayCommand]
        protected void AvailableGridDoubleClick()
        {
            if (SelectedAvailableTerminalTemplateScreen == null)
            {
                return;
            }            

            // Adds before removing, so the selected reference is still set when it goes into the
            // chosen list; the chosen list keeps insertion order, which is the order saved.
            ChosenTerminalTemplateScreens.Add(SelectedAvailableTerminalTemplateScreen);
            AvailableTerminalTemplateScreens.Remove(SelectedAvailableTerminalTemplateScreen);
        }

        [RelayCommand]
        protected void ChosenGridDoubleClick()
        {
            if (SelectedChosenTerminalTemplateScreen == null)
            {
                return;
            }          

            // Returned screens show in name order in the available grid through its sorted view.
            AvailableTerminalTemplateScreens.Add(SelectedChosenTerminalTemplateScreen);
            ChosenTerminalTemplateScreens.Remove(SelectedChosenTerminalTemplateScreen);
        }



        [RelayCommand]
        public async Task Save()
        {
            if (await Validate() == false)
            {
                return;
            }

            var terminalTemplate = TerminalTemplateModel.GetEntity();        
            // Writes each item's position into its SortOrder, mutating the shared instances:
            // chosen [X,Y,Z] gives 0, 1, 2.
            terminalTemplate.TerminalTemplateScreens = ChosenTerminalTemplateScreens.Select((item, index) =>
            {
                item.SortOrder = index;
                return item;
            }).ToList();

            // Chosen before saving, since the save assigns an Id to a new record.
            var message = (terminalTemplate.Id == null) ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var terminalTemplateId = await _terminalTemplateService.SaveAsync(terminalTemplate);
                // Reloads by the returned Id so the model, chosen list and available list reflect
                // the stored state.
                await LoadTerminalTemplateAsync(terminalTemplateId);
                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();

                // Walks the inner-exception chain, one message per line, so the dialog shows the
                // underlying cause as well as the outer error.
                while (ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                _messageDialogService.ShowError($"Erro: {sb}", "Erro");
            }
        }

        [RelayCommand]
        async Task New()
        {
            await PrepareNewTerminalTemplateAsync();
        }

        /// <summary>
        /// Duplicating only applies to a stored template.
        /// </summary>
        private bool CanDuplicate() => TerminalTemplateModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        void Duplicate()
        {
            DuplicateTerminalTemplate();
        }


        private bool CanDelete() => TerminalTemplateModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        async Task Delete()
        {
            // Nothing is deleted unless the user answers Yes.
            var dialogResult = _messageDialogService.Show($"Tem a certeza que quer apagar este modelo?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);

            if (dialogResult != MessageDialogResult.Yes)
            {
                return;
            }

            try
            {
                await _terminalTemplateService.DeleteAsync(TerminalTemplateModel.GetEntity());
                // After a successful delete the editor switches to a blank template.
                await PrepareNewTerminalTemplateAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao apagar modelo: {ex.Message}", "Apagar Modelo de Terminal", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        [RelayCommand]
        private async Task First()
        {
            var firstTerminalTemplate = await _terminalTemplateService.GetFirstAsync();

            // Reloads only when the service returns a template other than the one shown.
            if (firstTerminalTemplate is not null && firstTerminalTemplate.Id != TerminalTemplateModel.Id)
            {
                await LoadTerminalTemplateAsync(firstTerminalTemplate.Id!.Value);                
            }
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous need a stored Id as their anchor, so they do nothing for an
            // unsaved template.
            if (!TerminalTemplateModel.Id.HasValue)
            {
                return;
            }

            var nextTerminalTemplate = await _terminalTemplateService.GetNextAsync(TerminalTemplateModel.Id!.Value);

            // A null result or the current record leaves the editor unchanged.
            if (nextTerminalTemplate is not null && nextTerminalTemplate.Id != TerminalTemplateModel.Id)
            {
                await LoadTerminalTemplateAsync(nextTerminalTemplate.Id!.Value);                
            }
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (!TerminalTemplateModel.Id.HasValue)
            {
                return;
            }

            var previousTerminalTemplate = await _terminalTemplateService.GetPreviousAsync(TerminalTemplateModel.Id!.Value);

            // Same guard as Next: nothing reloads when the result is null or is the current
            // record.
            if (previousTerminalTemplate is not null && previousTerminalTemplate.Id != TerminalTemplateModel.Id)
            {
                await LoadTerminalTemplateAsync(previousTerminalTemplate.Id!.Value);                
            }
        }

        [RelayCommand]
        private async Task Last()
        {
            var lastTerminalTemplate = await _terminalTemplateService.GetLastAsync();

            // Like First, this loads only when the returned template differs from the current one.
            if (lastTerminalTemplate is not null && lastTerminalTemplate.Id != TerminalTemplateModel.Id)
            {
                await LoadTerminalTemplateAsync(lastTerminalTemplate.Id!.Value);                
            }
        }

        #endregion
    }
}
