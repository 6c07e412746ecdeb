namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// Prints a document's pallet labels again, all of them or only the handling units given.
/// </summary>
public partial class ReprintLabelsViewModel : ReprintDocumentViewModel
{
    private readonly List<string>? _handlingUnitIdentifiers;

    public ReprintLabelsViewModel(Guid documentId, List<string>? handlingUnitIdentifiers = null) : base(documentId)
    {
        _handlingUnitIdentifiers = handlingUnitIdentifiers;
    }

    protected override string GetReportTypeId() => "palletlabels";

    protected override Task PrintCoreAsync(string printer, string reportId, int numCopies)
        => _documentPrintingService.PrintPalletLabels(_documentId, printer, reportId, numCopies, _handlingUnitIdentifiers);
}
