namespace Shared.Client.Processors;

/// <summary>
/// What a scanned code was recognised as.
/// </summary>
public enum BarcodeType
{
    /// <summary>Not recognised: callers may still use the raw text, e.g. as a lot code.</summary>
    Unknown,

    /// <summary>A product's own barcode, reference or packaging GTIN given plainly.</summary>
    Product,

    /// <summary>A handling unit's label (LPN or SSCC).</summary>
    HandlingUnit,

    /// <summary>A GS1 element string (GS1-128, GS1 DataMatrix or QR): see <see cref="BarcodeParseResult.Gs1Data"/>.</summary>
    Gs1,

    /// <summary>The box QR the grader prints (see PackagingLabelDto.QRCode): see <see cref="BarcodeParseResult.DraralixBoxQrData"/>.</summary>
    Draralix
}
