/*
 * Renders the whole host HTML page: a head with meta tags and stylesheets, a body with a boot
 * loader, the routed client app, and the scripts that start it. OnInitialized fills the version
 * and instance strings from the injected helper service, and BuildRenderTree then uses them in the
 * meta tags and in every "?v=" query that Versioned appends to asset URLs. The inline scripts
 * depend on this markup: the start script reads the asset-version meta tag to tag boot resources
 * with the same query, and the fetch wrapper force-caches any request whose URL carries that
 * query.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Shared.Common.Interfaces;

namespace Server.Components;
public class App : ComponentBase
{
    [Inject] private IJSRuntime JS { get; set; } = null!;
    [Inject] private IAppHelperService appHelperService { get; set; } = null!;
    protected string AppVersion = string.Empty;
    protected string InstanceId = string.Empty;
    /// <summary>
    /// Read by Versioned for every asset URL and written into the asset-version meta tag that the
    /// start script reads, so both server-rendered links and boot resources share one version tag.
    /// </summary>
    protected string AssetVersion = string.Empty;

    protected override void OnInitialized()
    {
        base.OnInitialized();
        AppVersion = appHelperService.RuntimeVersion.ToString();
        InstanceId = appHelperService.InstanceId.ToString();
        // The asset tag copies the runtime version text, so if that text is 1.2.3 every versioned
        // URL becomes, for example, "app.css?v=1.2.3" and changes whenever the version changes.
        AssetVersion = AppVersion;
    }

    /// <summary>
    /// Sequence numbers are fixed literals; AddMeta and AddStylesheet each use three consecutive
    /// numbers and AddScript two, so successive calls step by 3 or 2 and must be renumbered if a
    /// helper's attribute count changes.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<!DOCTYPE html>\r\n");
        builder.OpenElement(1, "html");
        builder.AddAttribute(2, "lang", "en");
        builder.AddAttribute(3, "style", "height: 100%");

        builder.OpenElement(4, "head");
        builder.AddMarkupContent(5, "<meta charset=\"utf-8\">\r\n    <meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\">\r\n    ");
        AddMeta(builder, 6, "app-version", AppVersion);
        AddMeta(builder, 9, "instance-id", InstanceId);
        AddMeta(builder, 12, "asset-version", AssetVersion);
        // Relative hrefs and srcs below, including the versioned ones, resolve under
        // /scan-terminal/.
        builder.AddMarkupContent(15, "\r\n    <base href=\"/scan-terminal/\">\r\n    ");
        AddStylesheet(builder, 16, Versioned("bootstrap/bootstrap.min.css"));
        AddStylesheet(builder, 19, Versioned("lib/font-awesome/css/all.min.css"));
        AddStylesheet(builder, 22, Versioned("lib/font-awesome/css/sharp-light.min.css"));
        AddStylesheet(builder, 25, Versioned("lib/font-awesome/css/sharp-thin.min.css"));
        builder.AddMarkupContent(28, "\r\n    <link href=\"https://fonts.googleapis.com/css?family=Roboto:300,400,500,700&display=swap\" rel=\"stylesheet\">\r\n    ");
        AddStylesheet(builder, 29, Versioned("_content/MudBlazor/MudBlazor.min.css"));
        AddStylesheet(builder, 32, Versioned("_content/CodeBeam.MudBlazor.Extensions/MudExtensions.min.css"));
        AddStylesheet(builder, 35, Versioned("app.css"));
        AddStylesheet(builder, 38, Versioned("Server.styles.css"));
        builder.AddMarkupContent(41, "\r\n    <link rel=\"apple-touch-icon\" sizes=\"512x512\" href=\"icon-512.png\">\r\n    <link rel=\"apple-touch-icon\" sizes=\"192x192\" href=\"icon-192.png\">\r\n    <link rel=\"icon\" type=\"image/png\" href=\"favicon.png\">\r\n    <script type=\"importmap\"></script>\r\n    ");
        builder.OpenComponent<HeadOutlet>(42);
        // Passing false turns off prerendering, so the head outlet renders only once the
        // WebAssembly runtime is running.
        builder.AddComponentRenderMode(new InteractiveWebAssemblyRenderMode(false));
        builder.CloseComponent();
        builder.CloseElement();

        builder.AddMarkupContent(43, "\r\n\r\n");

        builder.OpenElement(44, "body");
        builder.AddAttribute(45, "style", "height: 100%; overflow: hidden; background: black");
        // Kept off-screen, out of the tab order and ignoring pointer events, with inputmode none
        // so focusing it does not raise a virtual keyboard.
        builder.AddMarkupContent(46, "<input id=\"hiddenInputCatcher\" inputmode=\"none\" autocomplete=\"off\" autocorrect=\"off\" autocapitalize=\"off\" spellcheck=\"false\" tabindex=\"-1\" style=\"position:absolute;opacity:0;left:-9999px;top:0;width:0;height:0;border:0;padding:0;pointer-events:none;\">\r\n\r\n  \r\n\r\n\r\n    ");

        // Static boot screen with a versioned logo and a progress bar, present in the markup
        // before the client app renders.
        builder.OpenElement(47, "div");
        builder.AddAttribute(48, "id", "boot-loader");
        builder.AddAttribute(49, "class", "boot-loader");
        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "class", "boot-content");
        builder.OpenElement(52, "div");
        builder.AddAttribute(53, "class", "boot-logo");
        builder.OpenElement(54, "img");
        builder.AddAttribute(55, "src", Versioned("Logo-light.svg"));
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(56, "\r\n            ");
        builder.AddMarkupContent(57, "<div class=\"boot-bar\"><div class=\"boot-progress\"></div></div>");
        builder.CloseElement();
        builder.CloseElement();

        builder.AddMarkupContent(58, "\r\n\r\n    ");
        builder.OpenComponent<Server.Client.Routes>(59);
        // Without prerendering, the body holds only the boot loader and hidden input until the
        // client app starts.
        builder.AddComponentRenderMode(new InteractiveWebAssemblyRenderMode(false));
        builder.CloseComponent();
        builder.AddMarkupContent(60, "\r\n\r\n    ");

        builder.OpenElement(61, "script");
        builder.AddAttribute(62, "src", Versioned("_framework/blazor.web.js"));
        // autostart false stops Blazor from starting on load; the inline script further down calls
        // Blazor.start, so it must stay after this script tag, which defines the Blazor global.
        builder.AddAttribute(63, "autostart", "false");
        builder.CloseElement();
        AddScript(builder, 64, Versioned("_content/MudBlazor/MudBlazor.min.js"));
        AddScript(builder, 66, Versioned("_content/CodeBeam.MudBlazor.Extensions/MudExtensions.min.js"));
        builder.AddMarkupContent(68, "\r\n    ");
        builder.OpenElement(69, "script");
        builder.AddAttribute(70, "type", "module");
        builder.AddAttribute(71, "src", Versioned("lib/gs1encoder/gs1encoder.interop.js"));
        builder.CloseElement();
        AddScript(builder, 72, Versioned("app.js"));

        builder.AddMarkupContent(74, "\r\n\r\n    ");
        // Wraps window.fetch so any URL containing "?v=" is fetched with cache 'force-cache',
        // letting the browser reuse a cached copy without revalidating; for example
        // "app.css?v=1.2.3" is force-cached while an untagged URL passes through unchanged.
        builder.AddMarkupContent(75, "<script>\r\n        const _originalFetch = window.fetch;\r\n        window.fetch = function (input, init) {\r\n            const url = typeof input === 'string' ? input : input.url;\r\n            const hasFingerprint = url.includes('?v=');\r\n\r\n            if (hasFingerprint) {\r\n                init = { ...init, cache: 'force-cache' };\r\n            }\r\n\r\n            return _originalFetch.call(this, input, init);\r\n        };\r\n    </script>\r\n    ");
        // Reads the asset-version meta tag, falling back to '0' if it is absent, and appends it
        // URL-encoded to each WebAssembly boot resource, so those requests carry the "?v=" tag the
        // fetch wrapper looks for.
        builder.AddMarkupContent(76, "<script>\r\n\r\n        const assetVersion = document.querySelector('meta[name=\"asset-version\"]')?.content ?? '0';\r\n        Blazor.start({\r\n            webAssembly: {\r\n                loadBootResource: function(type, name, defaultUri, integrity) {\r\n                    //console.log(type, name);\r\n                    return `${defaultUri}?v=${encodeURIComponent(assetVersion)}`;\r\n                }\r\n            }\r\n        })\r\n    </script>");
        builder.CloseElement();

        builder.CloseElement();
    }

    /// <summary>
    /// Simple concatenation: "app.css" with asset version 1.2.3 becomes "app.css?v=1.2.3".
    /// </summary>
    private string Versioned(string path) => path + "?v=" + AssetVersion;

    /// <summary>
    /// Uses sequence, sequence + 1 and sequence + 2, so the next call must start at least three
    /// higher.
    /// </summary>
    private static void AddMeta(RenderTreeBuilder builder, int sequence, string name, string content)
    {
        builder.OpenElement(sequence, "meta");
        builder.AddAttribute(sequence + 1, "name", name);
        builder.AddAttribute(sequence + 2, "content", content);
        builder.CloseElement();
    }

    /// <summary>
    /// Takes three sequence numbers, the same spacing as AddMeta.
    /// </summary>
    private static void AddStylesheet(RenderTreeBuilder builder, int sequence, string href)
    {
        builder.OpenElement(sequence, "link");
        builder.AddAttribute(sequence + 1, "rel", "stylesheet");
        builder.AddAttribute(sequence + 2, "href", href);
        builder.CloseElement();
    }

    /// <summary>
    /// Takes only two sequence numbers, so calls here step by 2.
    /// </summary>
    private static void AddScript(RenderTreeBuilder builder, int sequence, string src)
    {
        builder.OpenElement(sequence, "script");
        builder.AddAttribute(sequence + 1, "src", src);
        builder.CloseElement();
    }
}
