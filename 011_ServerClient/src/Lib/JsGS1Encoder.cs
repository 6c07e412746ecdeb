using Microsoft.JSInterop;
using Shared.Common.Interfaces;

namespace Server.Client.Lib;

/// <summary>
/// The web client's GS1 encoder: the browser side is wwwroot/lib/gs1encoder/gs1encoder.interop.js, which the server's
/// page (003 Components/App) loads as a module; it is reached through the JS runtime.
/// </summary>
public class JsGS1Encoder : IGS1Encoder
{
    private readonly IJSRuntime _jsRuntime;

    public JsGS1Encoder(IJSRuntime jsRuntime)
    {
        _jsRuntime = jsRuntime;
    }
}
