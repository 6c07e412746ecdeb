using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;

namespace Shared.Wpf.Components;

/// <summary>
/// A base class for windows and dialogs that need explicit per-window access to
/// application theme resources while remaining resilient when shown outside their owner.
/// </summary>
public abstract class ThemedWindow : Window
{
    private TemporaryApplicationThemeScope? _temporaryThemeScope;

    /// <summary>
    /// Gets the application theme resource dictionary URI that should be available to this window.
    /// Return <c>null</c> to leave theme resource ownership entirely to the application shell.
    /// </summary>
    protected abstract Uri? ThemeUri { get; }

    protected ThemedWindow()
    {
        if (ThemeUri is not null)
        {
            _temporaryThemeScope = TemporaryApplicationThemeScope.Acquire(ThemeUri);

            Dispatcher.BeginInvoke(
                FinalizeThemeResourceInjection,
                System.Windows.Threading.DispatcherPriority.ContextIdle);
        }
    }

    protected override void OnInitialized(EventArgs e)
    {
        // Ensure the theme is present before the inherited style is resolved.
        if (ThemeUri is not null)
        {
            EnsureThemeInWindowResources(ThemeUri);
        }

        ApplyThemeStyleIfUnset();
        base.OnInitialized(e);
    }

    private void FinalizeThemeResourceInjection()
    {
        try
        {
            if (ThemeUri is not null)
            {
                EnsureThemeInWindowResources(ThemeUri);
            }

            ApplyThemeStyleIfUnset();
            AfterStylesRefreshed();
        }
        catch (Exception)
        {
            // Keep the window usable even if a newly supplied theme resource is temporarily invalid.
        }
        finally
        {
            _temporaryThemeScope?.Dispose();
            _temporaryThemeScope = null;
        }
    }

    /// <summary>
    /// Reapplies any non-theming local styling after the theme styles have been refreshed.
    /// </summary>
    protected virtual void AfterStylesRefreshed()
    {
    }

    private void ApplyThemeStyleIfUnset()
    {
        ValueSource style = DependencyPropertyHelper.GetValueSource(this, StyleProperty);
        if (style.BaseValueSource is BaseValueSource.Local or BaseValueSource.ImplicitStyleReference)
        {
            return;
        }

        Style? best = FindBestTypeStyle();
        if (best is not null)
        {
            Style = best;
        }
    }

    private Style? FindBestTypeStyle()
    {
        Type runtimeType = GetType();

        // Use the actual runtime type as the earliest match, then fall back through its ancestors.
        for (Type? current = runtimeType;
             current is not null && typeof(Window).IsAssignableFrom(current);
             current = current.BaseType)
        {
            if (TryFindResource(current) is Style style &&
                (style.TargetType is null || style.TargetType.IsAssignableFrom(runtimeType)))
            {
                return style;
            }
        }

        return null;
    }

    private void EnsureThemeInWindowResources(Uri themeUri)
    {
        if (Resources.MergedDictionaries.Any(rd => rd.Source is not null && rd.Source.Equals(themeUri)))
        {
            return;
        }

        Resources.MergedDictionaries.Insert(0, new ResourceDictionary { Source = themeUri });
    }

    /// <summary>
    /// Shows the dialog on the application's dispatcher, so that it can be called from non-UI callers.
    /// </summary>
    public Task<bool?> ShowDialogSafeAsync()
    {
        if (Application.Current is null)
        {
            return Task.FromResult(ShowDialog());
        }

        return Application.Current.Dispatcher.InvokeAsync(
            ShowDialog,
            System.Windows.Threading.DispatcherPriority.ContextIdle).Task;
    }

    /// <summary>
    /// Applies the requested theme only if it is not already available globally. If a global copy
    /// is created temporarily, it is inserted while suppressing app-level resource notification so
    /// that independently themeable windows opening or closing do not reapply the app theme to each
    /// other. All callers for the same theme URI share one app-resource reference.
    /// </summary>
    private sealed class TemporaryApplicationThemeScope : IDisposable
    {
        private static readonly object Lock = new();
        private static readonly Dictionary<Uri, Entry> Entries = [];

        private readonly Uri _themeUri;
        private bool _disposed;

        private TemporaryApplicationThemeScope(Uri themeUri)
        {
            _themeUri = themeUri;
        }

        public static TemporaryApplicationThemeScope Acquire(Uri themeUri)
        {
            if (Application.Current is null)
            {
                return new TemporaryApplicationThemeScope(themeUri);
            }

            Application.Current.Dispatcher.VerifyAccess();

            lock (Lock)
            {
                if (Entries.TryGetValue(themeUri, out Entry? entry))
                {
                    entry.RefCount++;
                    return new TemporaryApplicationThemeScope(themeUri);
                }

                if (Application.Current.Resources.MergedDictionaries
                    .Any(rd => rd.Source is not null && rd.Source.Equals(themeUri)))
                {
                    Entries[themeUri] = new Entry(SilentScope: null, RefCount: 1, OwnsDictionary: false);
                    return new TemporaryApplicationThemeScope(themeUri);
                }

                ResourceDictionary themeDictionary = new() { Source = themeUri };
                SilentMergedDictionaryScope silentScope = new(
                    Application.Current.Resources,
                    themeDictionary);

                Entries[themeUri] = new Entry(silentScope, RefCount: 1, OwnsDictionary: true);
                return new TemporaryApplicationThemeScope(themeUri);
            }
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;

            if (Application.Current is null)
            {
                return;
            }

            Application.Current.Dispatcher.VerifyAccess();

            lock (Lock)
            {
                if (!Entries.TryGetValue(_themeUri, out Entry? entry))
                {
                    return;
                }

                entry.RefCount--;
                if (entry.RefCount > 0)
                {
                    return;
                }

                Entries.Remove(_themeUri);
                if (entry.OwnsDictionary)
                {
                    entry.SilentScope?.Dispose();
                }
            }
        }

        private sealed class Entry(
            SilentMergedDictionaryScope? SilentScope,
            int RefCount,
            bool OwnsDictionary)
        {
            public SilentMergedDictionaryScope? SilentScope { get; } = SilentScope;
            public int RefCount { get; set; } = RefCount;
            public bool OwnsDictionary { get; } = OwnsDictionary;
        }
    }

    /// <summary>
    /// Temporarily merges a dictionary into an application-level <see cref="ResourceDictionary"/>
    /// without raising resource change notifications.
    /// </summary>
    private sealed class SilentMergedDictionaryScope : IDisposable
    {
        private static readonly FieldInfo CollectionItemsField =
            typeof(Collection<ResourceDictionary>)
                .GetField("items", BindingFlags.Instance | BindingFlags.NonPublic)
            ?? throw new MissingFieldException(
                typeof(Collection<ResourceDictionary>).FullName,
                "items");

        private readonly Collection<ResourceDictionary> _mergedDictionaries;
        private readonly ResourceDictionary _dictionary;
        private bool _disposed;

        public SilentMergedDictionaryScope(
            ResourceDictionary owner,
            ResourceDictionary dictionary)
        {
            _mergedDictionaries = owner.MergedDictionaries;
            _dictionary = dictionary;

            GetBackingList(_mergedDictionaries).Add(_dictionary);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            GetBackingList(_mergedDictionaries).Remove(_dictionary);
        }

        private static IList<ResourceDictionary> GetBackingList(
            Collection<ResourceDictionary> collection)
        {
            return (IList<ResourceDictionary>)CollectionItemsField.GetValue(collection)!;
        }
    }
}
