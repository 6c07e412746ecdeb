namespace QR;

/// <summary>
/// One QR symbol of a payload that may need several: the report prints one QR code per part, and a reader
/// joins the parts back in Index order (1..Count).
/// </summary>
public class QRCodePart
{
    public int Index { get; set; }

    public int Count { get; set; }

    /// <summary>
    /// The text the QR symbol encodes: "{Index}/{Count}:{data}".
    /// </summary>
    public string Content { get; set; } = string.Empty;
}
