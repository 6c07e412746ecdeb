/*
 * Shows a picker dialog listing documents of type RFId whose status is confirmed, filtered by the
 * optional Supplier parameter, in a MudTable that pages through the results. Each time the table
 * asks for data, ServerReload fetches every matching document, sorts them newest first and cuts
 * out the requested page in memory. Clicking a row stores it in selectedDocument. That value
 * controls which row is highlighted through SelectedRowClassFunc and whether the Confirm button is
 * enabled. Confirm closes the dialog with the selected document's entity, and Cancel closes it
 * with no selection passed.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;

namespace Server.Client.Dialogs;

public class DocumentRMSearchDialog : ComponentBase
{
    /// <summary>
    /// Cascaded by the MudBlazor dialog host; Cancel and Confirm close the dialog through this
    /// instance.
    /// </summary>
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }
    /// <summary>
    /// Its Id becomes the filter's SupplierId in ServerReload; when Supplier is null the filter is
    /// sent with a null SupplierId.
    /// </summary>
    [Parameter] public Supplier Supplier { get; set; }
    [Inject] private ISeriesService SeriesService { get; set; }
    [Inject] private ISupplierService SupplierService { get; set; }
    [Inject] private IDocumentTypeService DocumentTypeService { get; set; }
    [Inject] private IDocumentService DocumentService { get; set; }

    public List<DocumentModel> items { get; set; } = new();
    /// <summary>
    /// Null until the user clicks a row; it is written by the table's SelectedItemChanged callback.
    /// </summary>
    public DocumentModel? selectedDocument { get; set; } = null;

    /// <summary>
    /// The render tree is built by hand, so each sequence number must stay a fixed constant tied to
    /// its source position; the diff uses these numbers to match frames between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", (DefaultFocus?)DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
                text.AddMarkupContent(6, "Documentos Disponíveis")));
            title.CloseComponent();
        }));
        builder.AddAttribute(7, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudTable<DocumentModel>>(8);
            // The table calls ServerReload for its first load and again on every page change,
            // handing it the current page index and page size.
            content.AddComponentParameter(9, "ServerData",
                new Func<TableState, CancellationToken, Task<TableData<DocumentModel>>>(ServerReload));
            content.AddComponentParameter(10, "Dense", true);
            content.AddComponentParameter(11, "Hover", true);
            content.AddComponentParameter(12, "RowsPerPage", 100);
            content.AddComponentParameter(13, "Breakpoint", Breakpoint.None);
            content.AddComponentParameter(14, "RowClass", "cursor-pointer");
            // Runs for every rendered row so the row matching selectedDocument gets the "selected"
            // CSS class.
            content.AddComponentParameter(15, "RowClassFunc", new Func<DocumentModel, int, string>(SelectedRowClassFunc));
            content.AddComponentParameter(16, "Class", "scrollTable");
            // Passing selectedDocument back in keeps the table's selection in step with this
            // component after each render.
            content.AddComponentParameter(17, "SelectedItem", selectedDocument);
            content.AddComponentParameter(18, "SelectedItemChanged",
                EventCallback.Factory.Create<DocumentModel>(this, value => selectedDocument = value));
            content.AddAttribute(19, "ToolBarContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<MudTextField<string>>(20);
                toolbar.AddComponentParameter(21, "Placeholder", "Pesquisar");
                toolbar.AddComponentParameter(22, "Adornment", Adornment.Start);
                toolbar.AddComponentParameter(23, "AdornmentIcon", Icons.Material.Filled.Search);
                toolbar.AddComponentParameter(24, "IconSize", Size.Medium);
                toolbar.AddComponentParameter(25, "Class", "mt-0");
                toolbar.CloseComponent();
            }));
            content.AddAttribute(26, "HeaderContent", (RenderFragment)(header =>
            {
                header.OpenComponent<MudTh>(27);
                header.AddAttribute(28, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddMarkupContent(29, "Documento<br>");
                    cell.AddMarkupContent(30, "<b>Data</b>");
                }));
                header.CloseComponent();
                header.OpenComponent<MudTh>(32);
                header.AddAttribute(33, "ChildContent", (RenderFragment)(cell =>
                    cell.AddMarkupContent(34, "Fornecedor<br>")));
                header.CloseComponent();
                header.OpenComponent<MudTh>(36);
                header.AddAttribute(37, "ChildContent", (RenderFragment)(cell =>
                    cell.AddContent(38, "Data Entrega")));
                header.CloseComponent();
            }));
            // The template runs once per DocumentModel on the current page, and context is that
            // row's model.
            content.AddAttribute(39, "RowTemplate", (RenderFragment<DocumentModel>)(context => row =>
            {
                row.OpenComponent<MudTd>(40);
                row.AddComponentParameter(41, "DataLabel", "Documento/Data");
                row.AddAttribute(42, "ChildContent", (RenderFragment)(cell =>
                {
                    cell.AddContent(43, context.Barcode);
                    cell.AddMarkupContent(44, "<br>");
                    cell.OpenElement(45, "b");
                    cell.AddContent(46, context.Date.ToString("dd/MM/yyyy"));
                    cell.CloseElement();
                }));
                row.CloseComponent();
                row.OpenComponent<MudTd>(48);
                row.AddComponentParameter(49, "DataLabel", "Fornecedor");
                // The Supplier navigation is loaded by the include in ServerReload; the
                // null-conditional leaves the cell empty when a document has no supplier.
                row.AddAttribute(50, "ChildContent", (RenderFragment)(cell =>
                    cell.AddContent(51, context.Supplier?.Name)));
                row.CloseComponent();
                row.OpenComponent<MudTd>(53);
                row.AddComponentParameter(54, "DataLabel", "Data Entrega");
                // PromisedDeliveryDate is nullable, and a null value renders an empty cell.
                row.AddAttribute(55, "ChildContent", (RenderFragment)(cell =>
                    cell.AddContent(56, context.PromisedDeliveryDate?.ToString("dd/MM/yyyy"))));
                row.CloseComponent();
            }));
            content.AddAttribute(57, "NoRecordsContent", (RenderFragment)(empty =>
            {
                empty.OpenComponent<MudText>(58);
                empty.AddAttribute(59, "ChildContent", (RenderFragment)(text =>
                    text.AddMarkupContent(60, "Não foram encontrados registos")));
                empty.CloseComponent();
            }));
            content.AddAttribute(61, "LoadingContent", (RenderFragment)(loading =>
            {
                loading.OpenComponent<MudText>(62);
                loading.AddAttribute(63, "ChildContent", (RenderFragment)(text =>
                    text.AddContent(64, "A carregar...")));
                loading.CloseComponent();
            }));
            content.AddAttribute(65, "PagerContent", (RenderFragment)(pager =>
            {
                pager.OpenComponent<MudTablePager>(66);
                // Hiding the rows-per-page selector keeps the page size at the fixed 100 set
                // above; InfoFormat renders, for example, "1-100 de 250".
                pager.AddComponentParameter(67, "HideRowsPerPage", true);
                pager.AddComponentParameter(68, "InfoFormat", "{first_item}-{last_item} de {all_items}");
                pager.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(69, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(70);
            actions.AddComponentParameter(71, "Color", Color.Primary);
            actions.AddComponentParameter(72, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
            actions.AddAttribute(73, "ChildContent", (RenderFragment)(text => text.AddContent(74, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(76);
            actions.AddComponentParameter(77, "Color", Color.Primary);
            actions.AddComponentParameter(78, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            // Evaluated on each render; the SelectedItemChanged callback triggers a re-render of
            // this component, so the button becomes enabled once a row is clicked.
            actions.AddComponentParameter(79, "Disabled", selectedDocument == null);
            actions.AddAttribute(80, "ChildContent", (RenderFragment)(text => text.AddContent(81, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Paging happens in memory after a full fetch. For example, with 250 matches, state.Page = 2
    /// and state.PageSize = 100, it skips 200 and takes 100, which returns the last 50 items with
    /// TotalItems = 250. The pager uses TotalItems to count pages.
    /// </summary>
    private async Task<TableData<DocumentModel>> ServerReload(MudBlazor.TableState state,
        CancellationToken token)
    {
        // The Supplier navigation is included so the supplier column can show Supplier.Name
        // without another query.
        string[] includeProperties = [nameof(Document.Supplier)];
        DocumentFilter filter = new()
        {
            DocumentTypeId = DocumentType.RFId,
            DocumentStatusIds = [DocumentStatus.ConfirmedId],
            SupplierId = Supplier?.Id,
        };

        List<Document> result = await DocumentService.GetAllAsync(includes: includeProperties, filter: filter);

        // Sorting by CreatedAt descending happens before paging, so page 0 always holds the most
        // recently created documents.
        result = result
                .OrderByDescending(x => x.CreatedAt)
            .ToList();

        var totalItems = result.Count();
        var pagedData = result
            .Skip(state.Page * state.PageSize)
            .Take(state.PageSize)
            .ToArray();

        return new TableData<DocumentModel>()
        {
            TotalItems = totalItems,
            Items = pagedData
                .Select(i => new DocumentModel(i))
        };
    }


    /// <summary>
    /// Compares by Id and not by reference, because every reload builds new DocumentModel
    /// instances; a selection made before a reload would otherwise never match a row again.
    /// </summary>
    private string SelectedRowClassFunc(DocumentModel element, int rowNumber)
    {
        if (selectedDocument != null && selectedDocument.Id == element.Id)
        {
            return "selected";
        }

        return string.Empty;
    }

    private void Cancel() => MudDialog.Close();

    private void Confirm()
    {
        // Guards against an empty selection, even though the button is disabled in that state.
        if (selectedDocument == null)
        {
            return;
        }

        // Returns the underlying entity from GetEntity and not the DocumentModel wrapper, so the
        // caller gets the Ok result's data as that entity.
        MudDialog.Close(DialogResult.Ok(selectedDocument.GetEntity()));
    }
}
