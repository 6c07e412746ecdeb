namespace Shared.Common.Interfaces;

/// <summary>
/// The GS1 barcode encoder a client registers (the web client's JsGS1Encoder, the back office's own).
/// No caller uses a member of it yet, so it declares none.
/// </summary>
public interface IGS1Encoder
{
}
