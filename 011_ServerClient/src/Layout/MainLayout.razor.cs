/*
 * Starts the device's session in order. OnInitializedAsync wires the layout and hub events, reads
 * the stored terminal id and connects. The Connected event then loads the terminal and sets
 * isReady. A terminal switch arrives through LayoutService.TerminalChangeRequested: it stores the
 * new id, clears the ready flags and reconnects, so the server sees the new TerminalId. After the
 * first render, the component registers itself with the page script so that scanned text comes
 * back through OnScanText. DisposeAsync undoes each subscription and the script registration.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using Server.Client.Services;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;

namespace Server.Client.Layout;

/// <summary>
/// Connects the hub, loads the terminal this device works as (its id is kept in the browser's local storage) and
/// gives the pages what they take as cascading values: ChangeLoaderVisibility, OnTerminalSettingsClick and
/// CurrentTerminal. The hidden input of the page (#hiddenInputCatcher, see app.js) feeds the scanned codes to
/// LayoutService.OnTextInputAction.
/// </summary>
public partial class MainLayout
{
    public const string TerminalIdStorageKey = "TerminalId";

    /// <summary>
    /// Loaded together with the terminal so that TerminalModel gets its series, location, type and
    /// template rules in one call.
    /// </summary>
    private static readonly string[] TerminalIncludes =
    [
        nameof(Terminal.Series),
        nameof(Terminal.Location),
        nameof(Terminal.TerminalType),
        nameof(Terminal.TerminalDocumentTemplateRules),
    ];

    [Inject] private IApiClient ApiClient { get; set; } = null!;
    [Inject] private LayoutService LayoutService { get; set; } = null!;
    [Inject] private ITerminalService TerminalService { get; set; } = null!;
    [Inject] private ILocalStorageService LocalStorage { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;
    [Inject] private IJSRuntime JSRuntime { get; set; } = null!;

    private TerminalModel? CurrentTerminal { get; set; }

    /// <summary>
    /// Pages may call this from any thread, hence InvokeAsync around StateHasChanged.
    /// </summary>
    private Action<bool> ChangeLoaderVisibility = null!;

    private EventCallback<MouseEventArgs> OnTerminalSettingsClick;

    private DotNetObjectReference<MainLayout>? _selfReference;

    /// <summary>
    /// The terminal the current connection was made for. OnConnectedAsync loads this id, so
    /// ConnectAsync sets it before connecting.
    /// </summary>
    private Guid? _terminalId;

    private bool isConnected;
    /// <summary>
    /// False until a terminal load finishes, and cleared again on a terminal change. It tells a
    /// first load apart from a plain reconnect.
    /// </summary>
    private bool isReady;
    private bool isLoaderVisible;

    protected override async Task OnInitializedAsync()
    {
        ChangeLoaderVisibility = visible =>
        {
            isLoaderVisible = visible;
            InvokeAsync(StateHasChanged);
        };

        OnTerminalSettingsClick = EventCallback.Factory.Create<MouseEventArgs>(this, GoToTerminalSettings);

        // The handlers are subscribed before connecting so that the first Connected event is not
        // missed.
        LayoutService.BusyChanged += OnBusyChanged;
        LayoutService.TerminalChangeRequested += ChangeTerminalAsync;
        ApiClient.Connected += OnConnectedAsync;
        ApiClient.Disconnected += OnDisconnectedAsync;

        var terminalId = await ReadTerminalIdAsync();

        await ConnectAsync(terminalId);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (!firstRender)
        {
            return;
        }

        // Script interop is unavailable before the first render. The reference is kept so that
        // DisposeAsync can release it.
        _selfReference = DotNetObjectReference.Create(this);

        await JSRuntime.InvokeVoidAsync("scanInput.register", _selfReference);
    }

    /// <summary>Called by app.js when the hidden input gets Enter.</summary>
    [JSInvokable]
    public void OnScanText(string text)
    {
        // Blank scans are dropped; other text is trimmed before it reaches the pages.
        if (string.IsNullOrWhiteSpace(text))
        {
            return;
        }

        LayoutService.RaiseTextInput(text.Trim());
    }

    private async Task<Guid?> ReadTerminalIdAsync()
    {
        var stored = await LocalStorage.GetItemAsStringAsync(TerminalIdStorageKey);

        // The quotes are stripped because the value may be stored as a JSON string. A missing or
        // unparsable value gives null, so no terminal is loaded.
        return Guid.TryParse(stored?.Trim('"'), out var terminalId) ? terminalId : null;
    }

    private async Task ConnectAsync(Guid? terminalId)
    {
        _terminalId = terminalId;

        // The hub is on the page's own host and port; a base URI on port 5001 gives that host and
        // 5001.
        var baseUri = new Uri(NavigationManager.BaseUri);

        await ApiClient.InitAsync(baseUri.Host, baseUri.Port, terminalId);

        // a successful connect raises ApiClient.Connected, which loads the terminal (OnConnectedAsync)
        if (!await ApiClient.TryConnectAsync())
        {
            // After a failed first attempt, the background retries still end in Connected, which
            // loads the terminal.
            ApiClient.StartReconnectionTask();
        }
    }

    private async Task LoadTerminalAsync(Guid? terminalId)
    {
        TerminalModel? currentTerminal = null;

        // With no id, or an id the server does not find, CurrentTerminal stays null but the layout
        // is still marked ready.
        if (terminalId.HasValue)
        {
            var terminal = await TerminalService.FindByIdAsync(terminalId.Value, TerminalIncludes);

            if (terminal != null)
            {
                currentTerminal = new TerminalModel(terminal);
            }
        }

        CurrentTerminal = currentTerminal;

        isConnected = true;
        isReady = true;

        StateHasChanged();
    }

    private async Task ChangeTerminalAsync(Guid terminalId)
    {
        await LocalStorage.SetItemAsStringAsync(TerminalIdStorageKey, terminalId.ToString());

        // Clearing isReady makes the next Connected event load the new terminal instead of only
        // rerendering.
        isReady = false;
        isConnected = false;
        StateHasChanged();

        // the server knows the terminal by the connection's TerminalId
        await ConnectAsync(terminalId);
    }

    private async Task OnConnectedAsync()
    {
        await InvokeAsync(async () =>
        {
            // A reconnect after the terminal is loaded only rerenders and does not load the
            // terminal again.
            if (isReady)
            {
                StateHasChanged();
                return;
            }

            await LoadTerminalAsync(_terminalId);
        });
    }

    private async Task OnDisconnectedAsync()
    {
        await InvokeAsync(StateHasChanged);
    }

    private void OnBusyChanged()
    {
        InvokeAsync(StateHasChanged);
    }

    private void GoToTerminalSettings()
    {
        NavigationManager.NavigateTo("/scan-terminal/");
    }

    public async ValueTask DisposeAsync()
    {
        LayoutService.BusyChanged -= OnBusyChanged;
        LayoutService.TerminalChangeRequested -= ChangeTerminalAsync;
        ApiClient.Connected -= OnConnectedAsync;
        ApiClient.Disconnected -= OnDisconnectedAsync;

        try
        {
            // Once the browser side is gone the call throws JSDisconnectedException. It is ignored
            // so that disposal still releases the reference.
            await JSRuntime.InvokeVoidAsync("scanInput.unregister");
        }
        catch (JSDisconnectedException)
        {
        }

        _selfReference?.Dispose();
    }
}
