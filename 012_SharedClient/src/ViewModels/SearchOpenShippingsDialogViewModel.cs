/*
 * Lets the user pick one document of the type coded "EX", with series and customer lists
 * alongside. The constructor resolves its services and starts an asynchronous load without waiting
 * for it: the load first finds the "EX" type, then fills series, customers and documents in
 * parallel, and finally applies the optional initial customer and series. The view binds to the
 * observable collections and selections. Confirm raises RequestClose with true and the chosen
 * document, Cancel raises it with false and null, and the host reacts to that event.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.Client.ViewModels
{
    public partial class SearchOpenShippingsDialogViewModel : ObservableObject
    {
        private readonly ICustomerService _customerService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly ISeriesService _seriesService;
        
        private List<DocumentType> _documentTypes = [];
        /// <summary>
        /// Set once in InitializeAsync. RefreshDocuments dereferences it with !, so calling it
        /// before this type is loaded throws.
        /// </summary>
        private Shared.Common.Entities.DocumentType? _exDocumentType;
        private List<Series> _series = [];
        /// <summary>
        /// Kept until every load has finished, because the customer can only be matched against the
        /// filled Customers list.
        /// </summary>
        private readonly Guid? _initialCustomerId;
        private readonly Guid? _initialSeriesId;

        [ObservableProperty]
        public partial ObservableCollection<KeyValuePair<Guid?, string>> SeriesOptions { get; set; } = [];

        [ObservableProperty]
        public partial Guid? SelectedSeriesId { get; set; }

        [ObservableProperty]
        public partial ObservableCollection<Customer> Customers { get; set; } = [];

        [ObservableProperty]
        public partial Customer? SelectedCustomer { get; set; }

        [ObservableProperty]
        public partial ObservableCollection<Document> Documents { get; set; } = [];

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
        public partial Document? SelectedDocument { get; set; }

        public event Action<bool, Document?>? RequestClose;

        public SearchOpenShippingsDialogViewModel(Guid? seriesId, Guid? customerId = null)
        {
            _customerService = ServiceLocator.GetRequiredService<ICustomerService>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _initialCustomerId = customerId;
            _initialSeriesId = seriesId;
            
            // The constructor returns before any data arrives, so the collections start empty and
            // fill as each load completes.
            StartInitialize();
        }

        // A failed load is reported to the user instead of being lost with the discarded task.
        private async void StartInitialize()
        {
            try
            {
                await InitializeAsync();
            }
            catch (Exception ex)
            {
                ServiceLocator.GetRequiredService<IMessageDialogService>().Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        private async Task InitializeAsync()
        {
            _documentTypes = await _documentTypeService.GetAllAsync();
            // First throws if no type has code "EX". The catch in StartInitialize then shows the
            // message, and none of the three loads below runs.
            _exDocumentType = _documentTypes.First(dt => dt.Code == "EX");
            
            // The "EX" type must be resolved before these start, since RefreshDocuments filters by
            // its Id. The three loads then run concurrently.
            var tasks = new Task[]
            {
                RefreshSeries(),
                RefreshCustomers(),
                RefreshDocuments()
            };

            await Task.WhenAll(tasks);

            if (_initialCustomerId != null)
            {
                // If no loaded customer has this id, FirstOrDefault leaves the selection null.
                SelectedCustomer = Customers.FirstOrDefault(c => c.Id == _initialCustomerId);
            }
            
            if (_initialSeriesId != null)
            {
                // Unlike the customer, the series id is assigned without checking that
                // SeriesOptions contains it.
                SelectedSeriesId = _initialSeriesId;
            }
        }

        public async Task RefreshSeries()
        {
            _series = await _seriesService.GetAllAsync();

            // Cleared only after the fetch completes, whereas customers and documents are cleared
            // before awaiting.
            SeriesOptions.Clear();
            foreach (var s in _series)
                SeriesOptions.Add(new KeyValuePair<Guid?, string>(s.Id, s.Name));
        }

        public async Task RefreshCustomers()
        {
            Customers.Clear();
            var customers = await _customerService.GetAllAsync();
            foreach (var customer in customers)
            {
                Customers.Add(customer);
            }
        }

        public async Task RefreshDocuments()
        {
            Documents.Clear();
            DocumentFilter filter = new()
            {
                DocumentTypeId = _exDocumentType!.Id!.Value
            };

            var documents = await _documentService.GetAllAsync(filter: filter);
            foreach (var doc in documents)
            {
                Documents.Add(doc);
            }
        }

        [RelayCommand]
        private void Confirm()
        {
            // Returns without raising RequestClose when nothing is selected, so the dialog stays
            // open.
            if (SelectedDocument == null) return;

            RequestClose?.Invoke(true, SelectedDocument);
        }

        [RelayCommand]
        private void Cancel()
        {
            // False with a null document tells the host that nothing was chosen.
            RequestClose?.Invoke(false, null);
        }
    }
}
