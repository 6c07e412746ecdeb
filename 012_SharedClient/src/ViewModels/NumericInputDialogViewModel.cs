/*
 * Holds the state of a dialog that asks for one decimal number, and reports the outcome through
 * RequestClose, which the view subscribes to. Confirm clamps the entered value into the allowed
 * range before raising the event, while Cancel raises it with false and no value.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Shared.Client.ViewModels;

public partial class NumericInputDialogViewModel : ObservableObject
{
    [ObservableProperty]
    private string windowTitle = string.Empty;

    [ObservableProperty]
    private string label = string.Empty;

    [ObservableProperty]
    private decimal value;

    // Evento per chiudere la finestra (gestito dalla View)
    // Parametri: (Confermato, Valore)
    public event Action<bool, decimal?>? RequestClose;

    private readonly decimal minValue;
    private readonly decimal? maxValue;

    public NumericInputDialogViewModel(string title = "", string label = "", decimal initialValue = 1, decimal min = 1, decimal? max = null)
    {
        WindowTitle = title;
        Label = label;
        Value = initialValue;
        minValue = min;
        maxValue = max;
    }

    [RelayCommand]
    private void Confirm()
    {
        // The lower bound always applies and the upper one only when given: with min 1 and max 10,
        // an entry of 0 becomes 1 and 15 becomes 10.
        var result = Math.Max(minValue, Value);
        if (maxValue.HasValue)
            result = Math.Min(maxValue.Value, result);
        RequestClose?.Invoke(true, result);
    }

    [RelayCommand]
    private void Cancel()
    {
        // With no subscriber, neither command closes anything.
        RequestClose?.Invoke(false, null);
    }
}
