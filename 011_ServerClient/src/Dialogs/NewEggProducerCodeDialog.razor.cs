/*
 * Collects an egg producer code whose first character must be the code of the given production
 * system. The field shows the system code as a fixed start adornment, and the user types only the
 * rest. OnEggProducerCodeTextChanged uppercases each keystroke and writes the text back into the
 * field, using _settingText to ignore the TextChanged event that this write-back raises. Confirm
 * prepends the system code, runs the validator and a prefix check, and reports any failure in a
 * snackbar. Only a valid code closes the dialog, returning it as the result string.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Shared.Common.Entities;
using Shared.Common.Validators;

namespace Server.Client.Dialogs;

public class NewEggProducerCodeDialog : ComponentBase
{
    [CascadingParameter] private IMudDialogInstance MudDialog { get; set; }

    /// <summary>
    /// Code and Name are read without null checks while rendering, so this parameter must be
    /// supplied.
    /// </summary>
    [Parameter] public EggProductionSystem EggProductionSystem { get; set; }

    [Inject]
    private ISnackbar Snackbar { get; set; }
    private EggProducerCodeValidator EggProducerCodeValidator = new();

    /// <summary>
    /// The prefix checks compare this string with a single character, so they can only match when
    /// it is one character long.
    /// </summary>
    private string EggProductionSystemCode => EggProductionSystem.Code.ToString();
    public string EggProducerCode { get; set; } = string.Empty;

    /// <summary>
    /// Captured at render so the change handler can push normalized text back into the field.
    /// </summary>
    private MudTextField<string> _eggProducerCodeField;
    /// <summary>
    /// Set only during SetTextAsync so the TextChanged event raised by that write is ignored and
    /// does not recurse.
    /// </summary>
    private bool _settingText;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<MudDialog>(0);
        builder.AddComponentParameter(1, "DefaultFocus", (DefaultFocus?)DefaultFocus.FirstChild);
        builder.AddAttribute(2, "TitleContent", (RenderFragment)(title =>
        {
            title.OpenComponent<MudText>(3);
            title.AddComponentParameter(4, "Align", Align.Center);
            title.AddAttribute(5, "ChildContent", (RenderFragment)(text =>
                text.AddMarkupContent(6, "Novo Cod. Produtor")));
            title.CloseComponent();
            title.OpenComponent<MudText>(8);
            title.AddComponentParameter(9, "Align", Align.Center);
            title.AddComponentParameter(10, "Class", "color-yellow");
            title.AddAttribute(11, "ChildContent", (RenderFragment)(text =>
                text.AddContent(12, EggProductionSystem.Name)));
            title.CloseComponent();
        }));
        builder.AddAttribute(13, "DialogContent", (RenderFragment)(content =>
        {
            content.OpenComponent<MudText>(14);
            content.AddAttribute(15, "ChildContent", (RenderFragment)(text =>
                text.AddContent(16, "Cod. Produtor")));
            content.CloseComponent();
            content.OpenComponent<MudTextField<string>>(18);
            content.AddComponentParameter(19, "Adornment", Adornment.Start);
            content.AddComponentParameter(20, "Class", "egg-producer-code-field");
            content.AddComponentParameter(21, "AdornmentText", EggProductionSystemCode);
            content.AddComponentParameter(22, "Text", EggProducerCode);
            content.AddComponentParameter(23, "TextChanged",
                EventCallback.Factory.Create<string>(this, OnEggProducerCodeTextChanged));
            // The limit covers only the typed part, so the full code with its prefix can be one
            // character longer.
            content.AddComponentParameter(24, "MaxLength", 13);
            // Immediate makes TextChanged fire on every keystroke and not only on blur, so
            // uppercasing happens as the user types.
            content.AddComponentParameter(25, "Immediate", true);
            content.AddComponentReferenceCapture(26, value => _eggProducerCodeField = (MudTextField<string>)value);
            content.CloseComponent();
        }));
        builder.AddAttribute(27, "DialogActions", (RenderFragment)(actions =>
        {
            actions.OpenComponent<MudButton>(28);
            actions.AddComponentParameter(29, "Color", Color.Secondary);
            actions.AddComponentParameter(30, "OnClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, () => MudDialog.Cancel()));
            actions.AddAttribute(31, "ChildContent", (RenderFragment)(text => text.AddContent(32, "Cancelar")));
            actions.CloseComponent();
            actions.OpenComponent<MudButton>(34);
            actions.AddComponentParameter(35, "Color", Color.Primary);
            actions.AddComponentParameter(36, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, Confirm));
            actions.AddAttribute(37, "ChildContent", (RenderFragment)(text => text.AddContent(38, "Confirmar")));
            actions.CloseComponent();
        }));
        builder.CloseComponent();
    }

    protected override void OnInitialized() =>
        base.OnInitialized();

    /// <summary>
    /// Normalizes input as it is typed. For example, if the field is empty, the system code is "1"
    /// and the user pastes "1abc", the first character matches, and "1ABC" becomes "ABC". The
    /// visible prefix is therefore not doubled.
    /// </summary>
    private async Task OnEggProducerCodeTextChanged(string proposedValue)
    {
        if (_settingText)
        {
            return;
        }

        proposedValue ??= string.Empty;
        var newValue = proposedValue.ToUpperInvariant();

        // The prefix is stripped only when the current value is empty or whitespace, which is the
        // first input or a paste into an empty field.
        if (string.IsNullOrWhiteSpace(EggProducerCode))
        {
            var firstChar = string.IsNullOrEmpty(proposedValue)
                ? string.Empty
                : proposedValue.Substring(0, 1);

            // firstChar is taken from the input before uppercasing, so a lowercase letter does not
            // match an uppercase system code.
            if (firstChar == EggProductionSystemCode)
            {
                newValue = newValue.Substring(1);
            }
        }

        EggProducerCode = newValue;

        // Writes back only when normalization changed the text, for example "abc" becoming "ABC",
        // which avoids a needless field update on each keystroke.
        if (newValue != proposedValue && _eggProducerCodeField != null)
        {
            _settingText = true;
            try
            {
                await _eggProducerCodeField.SetTextAsync(newValue);
            }
            finally
            {
                // Reset in finally so a failed write cannot leave the handler ignoring all later
                // input.
                _settingText = false;
            }
        }
    }

    /// <summary>
    /// The validator runs first. The second check then compares the code's first character with the
    /// system code, and each failure shows its own error snackbar.
    /// </summary>
    private bool Validate(string eggProducerCode)
    {
        var isValid = EggProducerCodeValidator.Validate(eggProducerCode);

        if (!isValid)
        {
            Snackbar.Add("Cod. Produtor inválido ou vazio", MudBlazor.Severity.Error, config =>
            {
                config.SnackbarVariant = MudBlazor.Variant.Filled;
            });
            return false;
        }

        if (EggProductionSystem.Code.ToString() != eggProducerCode.Substring(0, 1))
        {
            Snackbar.Add("Cod. Produtor inválido - Modo de Produção incorreto", MudBlazor.Severity.Error, config =>
            {
                config.SnackbarVariant = MudBlazor.Variant.Filled;
            });

            return false;
        }

        return true;
    }

    /// <summary>
    /// Builds the full code, for example system code "1" plus typed "ABC" gives "1ABC". On a
    /// validation failure the dialog stays open so the user can correct the entry.
    /// </summary>
    private void Confirm()
    {
        var eggProducerCode =
            $"{EggProductionSystemCode}{EggProducerCode}";

        if (Validate(eggProducerCode))
        {
            MudDialog.Close(DialogResult.Ok(eggProducerCode));
        }
    }
}
