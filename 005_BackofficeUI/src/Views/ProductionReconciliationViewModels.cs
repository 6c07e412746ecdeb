/*
 * One-way WPF value converters turn reconciliation values into brushes, or a boolean into a lock
 * or unlock label. Each call builds a new SolidColorBrush, and values of an unexpected type get a
 * fallback brush. ConvertBack always throws NotSupportedException, so these converters only work
 * in one-way bindings.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

using Backoffice.UI.ViewModels;

namespace Backoffice.UI.Views;

/// <summary>
/// Picks one brush for a variance of exactly zero, another for a negative one and a third for a
/// positive one. Only a boxed decimal is handled: an int or a double variance gets the fallback
/// brush.
/// </summary>
public sealed class VarianceToBrushConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        if (value is decimal variance)
        {
            if (variance == 0m)
            {
                return new SolidColorBrush(Color.FromRgb(22, 128, 60));
            }

            return new SolidColorBrush(variance < 0m
                ? Color.FromRgb(220, 38, 38)
                : Color.FromRgb(217, 119, 6));
        }

        return new SolidColorBrush(Color.FromRgb(93, 107, 130));
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}

/// <summary>
/// Closed, ReadyToClose and InReview each get their own brush. Any other status uses the same brush
/// as a value that is not a status.
/// </summary>
public sealed class StatusToBrushConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        if (value is ReconciliationStatus status)
        {
            return status switch
            {
                ReconciliationStatus.Closed => new SolidColorBrush(Color.FromRgb(22, 128, 60)),
                ReconciliationStatus.ReadyToClose => new SolidColorBrush(Color.FromRgb(37, 99, 235)),
                ReconciliationStatus.InReview => new SolidColorBrush(Color.FromRgb(217, 119, 6)),
                _ => new SolidColorBrush(Color.FromRgb(93, 107, 130))
            };
        }

        return new SolidColorBrush(Color.FromRgb(93, 107, 130));
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}

/// <summary>
/// Error and Warning get their own brushes, and every other severity shares a third. A value that
/// is not a severity gets a separate fallback brush.
/// </summary>
public sealed class SeverityToBrushConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        if (value is ReconciliationSeverity severity)
        {
            return severity switch
            {
                ReconciliationSeverity.Error => new SolidColorBrush(Color.FromRgb(220, 38, 38)),
                ReconciliationSeverity.Warning => new SolidColorBrush(Color.FromRgb(217, 119, 6)),
                _ => new SolidColorBrush(Color.FromRgb(37, 99, 235))
            };
        }

        return new SolidColorBrush(Color.FromRgb(93, 107, 130));
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}

/// <summary>
/// Only a boxed true gives the unlock label. False, null or any value that is not a bool gives the
/// lock label.
/// </summary>
public sealed class BooleanToLockTextConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        return value is bool isLocked && isLocked ? "Desbloquear lote" : "Bloquear lote";
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
