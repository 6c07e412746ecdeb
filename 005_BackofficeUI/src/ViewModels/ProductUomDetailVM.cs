/*
 * Backs a detail form for creating, editing, duplicating, deleting and browsing product-type units
 * of measure. It keeps an editable UOMModel and a category-grouped list of active base units to
 * choose the base from. Construction resolves services from the service locator and subscribes to
 * category changes that reload the base list. It then starts an unawaited initialization that
 * loads that list before preparing a blank unit or loading an existing one, so the chosen base can
 * be matched to a list instance. The owning view learns of closing through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;

namespace Backoffice.UI.ViewModels
{
    public partial class ProductUomDetailVM : ObservableObject
    {
        #region Fields

        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        /// <summary>
        /// When true, a successful save closes the form through RequestClose with the saved id,
        /// instead of reloading the record and showing a success message.
        /// </summary>
        private readonly bool _fast;

        private readonly UomValidator _uomValidator = new();

        #endregion Fields

        #region Properties

        [ObservableProperty]
        public partial ObservableCollection<UOM>? BaseUoms { get; set; } = [];

        public ICollectionView BaseUomsView => CollectionViewSource.GetDefaultView(BaseUoms);

        /// <summary>
        /// Commands replace this object rather than edit it, so assigning it is what re-queries
        /// whether Duplicate and Delete can run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        public partial UOMModel UomModel { get; set; } = new();

        public Window Window { get; set; }

        #endregion Properties

        #region Events

        /// <summary>
        /// Arguments are whether a record was saved and its id: Cancel sends false and null, and a
        /// fast-mode save sends true and the saved id.
        /// </summary>
        public event Action<bool, Guid?>? RequestClose;

        #endregion Events

        #region Constructors

        public ProductUomDetailVM(UOM? uom = null, bool fast = false)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _fast = fast;

            // Any change to unit categories reloads the base list so grouping and category data
            // stay current; failures are reported in a dialog.
            _entityEventStore.RegisterHandler<EntitiesChangedEvent<UOMCategory, Guid>>(async (evt) =>
            {
                try
                {
                    await RefreshBaseUoms();
                }
                catch (Exception ex)
                {
                    _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
                }
            });

            // Groups base units by Category, which is why RefreshBaseUoms asks the service to
            // include Category.
            BaseUomsView.GroupDescriptions.Add(new EntityByIdGroupDescription<UOM, UOMCategory>(
                u => u.Category
            ));

            // Not awaited: the form opens at once and fills in when loading finishes, with
            // failures reported inside InitializeAsync.
            InitializeAsync(uom?.Id);
        }

        private async Task InitializeAsync(Guid? uomId)
        {
            try
            {
                // Base units must load first, because PrepareNewUom and LoadUomAsync look up the
                // base in BaseUoms; otherwise the base would stay null or match no list item.
                await RefreshBaseUoms();
                if (uomId == null)
                    PrepareNewUom();
                else
                    await LoadUomAsync(uomId.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
            }
        }

        #endregion Constructors

        #region Behaviors

        protected async Task RefreshData()
        {
            await Task.WhenAll(RefreshBaseUoms());
        }

        protected async Task RefreshBaseUoms()
        {
            // Only active units of type Base are offered as bases, with Category loaded for
            // grouping.
            var globalUoms = await _uomService.GetAllAsync(null, new UomFilter { UomType = UomType.Base, IsActive = true }, ["Category"]);

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The selection is remembered by id because clearing the collection discards the
                // old instances.
                var selectedBaseUomId = UomModel.BaseUom?.Id;

                BaseUoms.Clear();
                foreach (var item in globalUoms)
                    BaseUoms.Add(item);

                // After refilling, the model's base is pointed at the new instance with the same
                // id, so a selector bound to BaseUoms still shows it; if that unit is no longer an
                // active base unit, the base becomes null.
                BaseUomsView.Refresh();
                // Atualizar referência se a URI estava selecionada

                UomModel.BaseUom = selectedBaseUomId == null
                    ? null
                    : BaseUoms.FirstOrDefault(u => u.Id == selectedBaseUomId);
            });
        }

        protected void PrepareNewUom()
        {
            // Defaults the base to the list entry whose id is UOM.BaseUnitId, or null if that unit
            // is not loaded.
            var selectedBaseUom = BaseUoms?.FirstOrDefault(u => u.Id == UOM.BaseUnitId);
            UomModel = new UOMModel { UomType = UomType.Product, BaseUom = selectedBaseUom, IsActive = true };
        }

        protected void DuplicateUom()
        {
            // Clearing Id makes the copy a new record: Save will create it, and Duplicate and
            // Delete stay unavailable until then. For example, a unit named Box becomes Box
            // (copia).
            var uom = UomModel.GetEntity();
            uom.Id = null;
            uom.Name = uom.Name + " (copia)";
            UomModel = new UOMModel(uom);
        }

        private async Task LoadUomAsync(Guid uomId)
        {
            // Throws when the unit is missing or not of type Product; each caller decides how the
            // error is shown.
            var uom = await _uomService.FindByIdAsync(uomId) ?? throw new Exception("Unidade não encontrada");
            if (uom.UomType != UomType.Product)
                throw new Exception("Unidade não é do tipo Produto");

            // The base is replaced by the matching BaseUoms instance so it matches a list item; it
            // becomes null if the base is not in the list.
            if (uom.BaseUomId != null)
                uom.BaseUom = BaseUoms?.FirstOrDefault(u => u.Id == uom.BaseUomId);

            UomModel = new UOMModel(uom);
        }

        #endregion Behaviors

        #region Validations

        protected bool ValidateInputs(UOM uom)
        {
            // Uses the static UomValidator; on failure its Reason is shown and Save stops.
            var result = UomValidator.Validate(uom);
            if (!result.IsValid)
            {
                _messageDialogService.ShowError(result.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        protected static async Task<bool> ValidateDatabase(UOM uom)
        {
            return true;
        }

        #endregion Validations

        #region Commands

        [RelayCommand]
        protected void Cancel()
        {
            RequestClose?.Invoke(false, null);
        }

        [RelayCommand]
        public async Task Save()
        {
            var uom = UomModel.GetEntity();
            // Validation
            if (!ValidateInputs(uom)) return;
            if (!await ValidateDatabase(uom)) return;

            // Chosen before saving because a new unit has no Id until SaveAsync returns one.
            string msg = uom.Id == null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var id = await _uomService.SaveAsync(uom);
                if (_fast)
                    RequestClose?.Invoke(true, id);
                else
                {
                    // Reloading from the service shows the stored record with its Id, which also
                    // enables Duplicate and Delete.
                    await LoadUomAsync(id);
                    _messageDialogService.Show(msg, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Messages of the whole inner-exception chain are joined, outermost first, one per
                // line.
                StringBuilder sb = new StringBuilder();
                // Percorrer a chain de erros
                for (var e = ex; e != null; e = e.InnerException)
                    sb.AppendLine(e.Message);

                _messageDialogService.ShowError("Erro: " + sb, "Erro");
            }
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewUom();
        }

        /// <summary>
        /// Only saved units, those with an Id, can be copied.
        /// </summary>
        private bool CanDuplicate() => UomModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateUom();
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Nothing is deleted unless the user answers Yes.
            var result = _messageDialogService.Show("Tem a certeza que quer apagar esta unidade?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
            if (result != MessageDialogResult.Yes) return;

            try
            {
                await _uomService.DeleteAsync(UomModel.GetEntity());
                // After deletion the form switches to a blank new unit.
                PrepareNewUom();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show($"Erro ao apagar unidade: {ex.Message}", "Apagar Unidade", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Deletion needs a saved unit that is not the system base unit.
        /// </summary>
        protected bool CanDelete() => UomModel.Id != null && UomModel.IsSystemBaseUnit == false;

        [RelayCommand]
        private async Task First()
        {
            // Navigation is limited to units of type Product, the only type LoadUomAsync accepts;
            // a result equal to the shown unit is not reloaded.
            var uom = await _uomService.GetFirstAsync(new() { UomType = UomType.Product });
            if (uom == null || uom.Id == UomModel.Id) return; // Já está na primeira
            await LoadUomAsync(uom.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // A new unsaved unit has no position, so Next does nothing until it is saved.
            if (UomModel.Id == null) return;
            var next = await _uomService.GetNextAsync(UomModel.Id!.Value, new() { UomType = UomType.Product });
            if (next == null || next.Id == UomModel.Id) return; // Já está na última
            await LoadUomAsync(next.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            // Needs a saved unit to step back from, as with Next.
            if (UomModel.Id == null) return;
            var previous = await _uomService.GetPreviousAsync(UomModel.Id!.Value, new() { UomType = UomType.Product });
            if (previous == null || previous.Id == UomModel.Id) return; // Já está na primeira
            await LoadUomAsync(previous.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            // Works like First, from the other end of the Product units.
            var uom = await _uomService.GetLastAsync(new() { UomType = UomType.Product });
            if (uom == null || uom.Id == UomModel.Id) return; // Já está na última
            await LoadUomAsync(uom.Id!.Value);
        }

        #endregion Commands
    }
}
