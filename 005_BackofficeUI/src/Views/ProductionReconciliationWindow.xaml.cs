/*
 * Builds the allocation matrix columns in code. There are seven fixed, read-only source-batch
 * columns, then one editable template column for each entry in the view model's Outputs. The
 * columns are rebuilt whenever the DataContext changes or Outputs raises CollectionChanged. The
 * window keeps the current view model so it can move its collection subscription from the old
 * Outputs to the new one.
 */
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using Backoffice.UI.ViewModels;

using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductionReconciliationWindow : BackofficeWindow
{
    /// <summary>
    /// The view model whose Outputs collection is currently subscribed. It is kept so the handler
    /// can be detached when the DataContext changes.
    /// </summary>
    private ProductionReconciliationVM? _viewModel;

    public ProductionReconciliationWindow()
    {
        InitializeComponent();
        // Subscribing before the default DataContext is assigned makes that assignment raise the
        // event, which builds the first set of columns. A DataContext already set by
        // InitializeComponent is kept.
        DataContextChanged += OnDataContextChanged;

        if (DataContext is null)
        {
            DataContext = new ProductionReconciliationVM();
        }
    }

    private void OnDataContextChanged(object? sender, DependencyPropertyChangedEventArgs e)
    {
        // Detaching from the old collection stops a replaced view model from rebuilding this
        // window's columns.
        if (_viewModel?.Outputs is INotifyCollectionChanged previousOutputs)
        {
            previousOutputs.CollectionChanged -= OutputsOnCollectionChanged;
        }

        // A DataContext that is not a ProductionReconciliationVM leaves _viewModel null, and the
        // rebuild then returns without touching the columns.
        _viewModel = e.NewValue as ProductionReconciliationVM;

        if (_viewModel?.Outputs is INotifyCollectionChanged outputs)
        {
            outputs.CollectionChanged += OutputsOnCollectionChanged;
        }

        RebuildAllocationColumns();
    }

    private void OutputsOnCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Invoke runs the rebuild on the UI thread and blocks the caller until it is done. Any
        // change, even a single add, rebuilds every column.
        Dispatcher.Invoke(RebuildAllocationColumns);
    }

    private void RebuildAllocationColumns()
    {
        if (_viewModel is null)
        {
            return;
        }

        // Clearing and re-adding the fixed columns keeps the output columns after them and in the
        // same order as Outputs.
        AllocationMatrixGrid.Columns.Clear();
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Lote", nameof(SourceBatchViewModel.BatchCode), 135, isReadOnly: true));
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Produtor", nameof(SourceBatchViewModel.EggProducerCode), 105, isReadOnly: true));
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Sistema", nameof(SourceBatchViewModel.EggProductionSystemName), 80, isReadOnly: true));
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Postura", nameof(SourceBatchViewModel.LayDate), 90, "yyyy-MM-dd", isReadOnly: true));
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Entrada", nameof(SourceBatchViewModel.InputQuantity), 95, "N0", isReadOnly: true, rightAlign: true));
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Alocado", nameof(SourceBatchViewModel.AllocatedQuantity), 95, "N0", isReadOnly: true, rightAlign: true));
        AllocationMatrixGrid.Columns.Add(CreateTextColumn("Restante", nameof(SourceBatchViewModel.RemainingQuantity), 100, "N0", isReadOnly: true, rightAlign: true));

        foreach (var output in _viewModel.Outputs)
        {
            AllocationMatrixGrid.Columns.Add(CreateAllocationColumn(output));
        }
    }

    /// <summary>
    /// Creates a one-way bound text column. A format without braces is wrapped as a composite
    /// format, and one that has braces is used as given. Right alignment is applied through
    /// ElementStyle, so it affects only the display TextBlock.
    /// </summary>
    private static DataGridTextColumn CreateTextColumn(string header, string bindingPath, double width, string? stringFormat = null, bool isReadOnly = false, bool rightAlign = false)
    {
        var binding = new Binding(bindingPath)
        {
            Mode = BindingMode.OneWay
        };

        if (!string.IsNullOrWhiteSpace(stringFormat))
        {
            // Example: "N0" becomes "{0:N0}", while "{0:N2} kg" stays unchanged.
            binding.StringFormat = stringFormat.Contains('{') ? stringFormat : "{0:" + stringFormat + "}";
        }

        var column = new DataGridTextColumn
        {
            Header = header,
            Binding = binding,
            Width = new DataGridLength(width),
            IsReadOnly = isReadOnly
        };

        if (rightAlign)
        {
            var style = new Style(typeof(TextBlock));
            style.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Right));
            // Stretching the TextBlock across the cell lets right alignment take effect over the
            // full column width.
            style.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch));
            column.ElementStyle = style;
        }

        return column;
    }

    /// <summary>
    /// Each row exposes a Cells indexer keyed by the output's ColumnKey, so this column reads and
    /// edits that row's cell for this output. Example: a ColumnKey of 3 gives the path
    /// "Cells[3].Quantity". WPF converts the key text to the indexer's parameter type.
    /// </summary>
    private static DataGridTemplateColumn CreateAllocationColumn(AllocationOutputViewModel output)
    {
        var quantityBindingPath = $"Cells[{output.ColumnKey}].Quantity";
        var canEditBindingPath = $"Cells[{output.ColumnKey}].CanEdit";
        var reasonBindingPath = $"Cells[{output.ColumnKey}].ReasonCode";

        var cellTemplateContent = new FrameworkElementFactory(typeof(TextBlock));
        cellTemplateContent.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Right);
        cellTemplateContent.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
        cellTemplateContent.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 4, 0));
        // The display shows the quantity with thousands separators, and the tooltip shows the
        // cell's ReasonCode.
        cellTemplateContent.SetBinding(TextBlock.TextProperty, new Binding(quantityBindingPath) { StringFormat = "{0:N0}" });
        cellTemplateContent.SetBinding(FrameworkElement.ToolTipProperty, new Binding(reasonBindingPath));

        var editingTemplateContent = new FrameworkElementFactory(typeof(TextBox));
        editingTemplateContent.SetValue(TextBox.TextAlignmentProperty, TextAlignment.Right);
        editingTemplateContent.SetValue(Control.VerticalContentAlignmentProperty, VerticalAlignment.Center);
        editingTemplateContent.SetValue(Control.BorderThicknessProperty, new Thickness(0));
        editingTemplateContent.SetValue(Control.PaddingProperty, new Thickness(3, 0, 3, 0));
        // Binding IsEnabled to CanEdit disables the editor for cells that may not be changed.
        editingTemplateContent.SetBinding(UIElement.IsEnabledProperty, new Binding(canEditBindingPath));
        // PropertyChanged pushes each keystroke to the cell. ValidatesOnExceptions turns
        // conversion or setter exceptions into validation errors on the box instead of letting
        // them propagate.
        editingTemplateContent.SetBinding(TextBox.TextProperty, new Binding(quantityBindingPath)
        {
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            ValidatesOnExceptions = true,
            NotifyOnValidationError = true
        });
        // Selecting all on focus lets the first keystroke replace the existing quantity.
        editingTemplateContent.AddHandler(UIElement.GotKeyboardFocusEvent, new KeyboardFocusChangedEventHandler((sender, _) =>
        {
            if (sender is TextBox textBox)
            {
                textBox.SelectAll();
            }
        }));

        // The header template's content is the column Header, which is set to the output view
        // model below. That is why the Code and ExpectedQuantity bindings resolve against that
        // output.
        var headerTemplateContent = new FrameworkElementFactory(typeof(StackPanel));
        headerTemplateContent.SetValue(StackPanel.OrientationProperty, Orientation.Vertical);
        headerTemplateContent.SetValue(FrameworkElement.MinWidthProperty, 86.0);

        var codeTextFactory = new FrameworkElementFactory(typeof(TextBlock));
        codeTextFactory.SetValue(TextBlock.FontWeightProperty, FontWeights.SemiBold);
        codeTextFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
        codeTextFactory.SetBinding(TextBlock.TextProperty, new Binding(nameof(AllocationOutputViewModel.Code)));
        headerTemplateContent.AppendChild(codeTextFactory);

        var quantityTextFactory = new FrameworkElementFactory(typeof(TextBlock));
        quantityTextFactory.SetValue(TextBlock.FontSizeProperty, 11.0);
        quantityTextFactory.SetValue(UIElement.OpacityProperty, 0.72);
        quantityTextFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
        quantityTextFactory.SetBinding(TextBlock.TextProperty, new Binding(nameof(AllocationOutputViewModel.ExpectedQuantity)) { StringFormat = "{0:N0}" });
        headerTemplateContent.AppendChild(quantityTextFactory);

        // Passing the output itself as Header gives the header template its data source.
        return new DataGridTemplateColumn
        {
            Header = output,
            HeaderTemplate = new DataTemplate { VisualTree = headerTemplateContent },
            CellTemplate = new DataTemplate { VisualTree = cellTemplateContent },
            CellEditingTemplate = new DataTemplate { VisualTree = editingTemplateContent },
            Width = new DataGridLength(105)
        };
    }
}
