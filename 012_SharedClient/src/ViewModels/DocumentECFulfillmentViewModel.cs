/*
 * Loads every document whose type has code EC, with its lines and their products, and lists the
 * ones that have at least one line. The constructor gets its services from the service locator and
 * then blocks on the load, so Documents is already filled when construction ends. Cancel closes
 * the dialog through RequestClose with false and no document.
 */
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using System.Collections.ObjectModel;

namespace Shared.Client.ViewModels;

public partial class DocumentECFulfillmentViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentLineService _documentLineService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly ICustomerService _customerService;
    private readonly ISeriesService _seriesService;
    private readonly IEntityEventStore _entityEventStore;
    private DocumentType _ecDocumentType;

    public ObservableCollection<Document> Documents { get; } = [];

    public DocumentECFulfillmentViewModel()
    {
        _documentService = DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentService>();
        _documentLineService = DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentLineService>();
        _documentTypeService = DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _customerService = DI.Infrastructure.ServiceLocator.GetRequiredService<ICustomerService>();
        _seriesService = DI.Infrastructure.ServiceLocator.GetRequiredService<ISeriesService>();
        _entityEventStore = DI.Infrastructure.ServiceLocator.GetRequiredService<IEntityEventStore>();

        // Runs the load on a thread-pool thread and waits for it. A failure, such as a missing EC
        // type, comes out of the constructor wrapped in an AggregateException.
        Task.Run(async () => await this.LoadDataAsync()).Wait();
    }

    /// <summary>
    /// Raised to ask the view to close. The flag tells whether the user confirmed, and the document
    /// is the result, which is null on cancel.
    /// </summary>
    public event Action<Boolean, Document?>? RequestClose;

    private async Task LoadDataAsync()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws when no document type has code EC. This type must be loaded before
        // RefreshDocuments, which filters by its Id.
        _ecDocumentType = documentTypes.First(t => t.Code == "EC");

        await RefreshDataAsync();
        await this.RefreshDocuments();
    }

    private static async Task RefreshDataAsync()
    {
        await Task.CompletedTask;
    }

    private async Task RefreshDocuments()
    {
        // Eager-loads each document's lines and each line's product by navigation path, so the
        // list can show them without further calls.
        var includes = new[] { $"{nameof(Document.DocumentLines)}", $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}" };
        var filters = new DocumentFilter
        {
            DocumentTypeId = _ecDocumentType.Id
        };
        var documents = await _documentService.GetAllAsync(null, filters, includes);

        Documents.Clear();
        foreach (var document in documents)
        {
            // Documents with a null or empty line list are left out.
            if (document.DocumentLines != null && document.DocumentLines.Any())
            {
                Documents.Add(document);
            }
        }
    }

    [RelayCommand]
    public async Task Cancel()
    {
        this.RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }

    private static Boolean CanConfirm() => true;

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public async Task Confirm()
    {
        await Task.CompletedTask;
    }
}
