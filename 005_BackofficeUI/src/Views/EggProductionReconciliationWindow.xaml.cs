/*
 * Shows a grid of allocation rows whose columns are built in code, because each batch in the view
 * model gets its own editable column. The constructor subscribes to data-context changes before
 * assigning the view model, so the handler hooks the view model's Batches collection. Any change
 * to that collection rebuilds every column. Fixed read-only columns surround the batch columns,
 * and each batch column binds two-way, by position, into the row's Cells list.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Backoffice.UI.Views;

public partial class EggProductionReconciliationWindow : BackofficeWindow
{
    public EggProductionReconciliationWindow()
    {
        InitializeComponent();
        // Subscribing before the assignment below means that assignment raises the handler and
        // hooks Batches; in the reverse order the first view model's batch changes would never
        // rebuild columns.
        DataContextChanged += OnDataContextChanged;
        DataContext = new EggProductionReconciliationViewModel();
        RebuildAllocationColumns();
    }

    private EggProductionReconciliationViewModel? ViewModel => DataContext as EggProductionReconciliationViewModel;

    private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // Unhooking the old view model stops its batch changes from rebuilding this window's
        // columns once it has been replaced.
        if (e.OldValue is EggProductionReconciliationViewModel oldViewModel)
            oldViewModel.Batches.CollectionChanged -= OnBatchesChanged;

        if (e.NewValue is EggProductionReconciliationViewModel newViewModel)
            newViewModel.Batches.CollectionChanged += OnBatchesChanged;

        RebuildAllocationColumns();
    }

    private void OnBatchesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        RebuildAllocationColumns();
    }

    private void RebuildAllocationColumns()
    {
        // The named grid field is null until InitializeComponent has run, so a call before then
        // leaves the columns untouched.
        if (AllocationsGrid == null)
            return;

        // Clearing and re-adding everything fixes the order: lane, product, output, allocated, one
        // column per batch in Batches order, remaining, status.
        AllocationsGrid.Columns.Clear();
        AllocationsGrid.Columns.Add(CreateTextColumn("Linha", nameof(AllocationRowModel.Lane), 66, isReadOnly: true));
        AllocationsGrid.Columns.Add(CreateTextColumn("Produto", nameof(AllocationRowModel.ProductName), 1, isReadOnly: true, isStarWidth: true));
        AllocationsGrid.Columns.Add(CreateRightTextColumn("Saída", nameof(AllocationRowModel.OutputQuantity), 82, isReadOnly: true));
        AllocationsGrid.Columns.Add(CreateRightTextColumn("Alocado", nameof(AllocationRowModel.AllocatedQuantity), 82, isReadOnly: true));

        var viewModel = ViewModel;
        if (viewModel != null)
        {
            // The loop index is both the batch's position in Batches and the index into each row's
            // Cells, so every row's Cells must line up with Batches order; the third batch's
            // column binds Cells[2].Quantity.
            for (var batchIndex = 0; batchIndex < viewModel.Batches.Count; batchIndex++)
            {
                var batch = viewModel.Batches[batchIndex];
                AllocationsGrid.Columns.Add(CreateAllocationColumn(batch.Code, batchIndex));
            }
        }

        AllocationsGrid.Columns.Add(CreateRightTextColumn("Por alocar", nameof(AllocationRowModel.RemainingQuantity), 92, isReadOnly: true));
        AllocationsGrid.Columns.Add(CreateTextColumn("Estado", nameof(AllocationRowModel.StatusText), 108, isReadOnly: true));
    }

    /// <summary>
    /// Width is pixels unless isStarWidth is set, in which case it is a share of the leftover
    /// width; read-only columns bind one-way so the grid never writes back.
    /// </summary>
    private static DataGridTextColumn CreateTextColumn(string header, string path, double width, bool isReadOnly, bool isStarWidth = false) => new()
    {
        Header = header,
        Width = isStarWidth ? new DataGridLength(width, DataGridLengthUnitType.Star) : new DataGridLength(width),
        IsReadOnly = isReadOnly,
        Binding = new Binding(path)
        {
            Mode = isReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.LostFocus
        }
    };

    /// <summary>
    /// The "0" format shows whole numbers only, so a value of 12.6 displays as 13.
    /// </summary>
    private static DataGridTextColumn CreateRightTextColumn(string header, string path, double width, bool isReadOnly) => new()
    {
        Header = header,
        Width = new DataGridLength(width),
        IsReadOnly = isReadOnly,
        Binding = new Binding(path)
        {
            Mode = isReadOnly ? BindingMode.OneWay : BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
            StringFormat = "0"
        },
        HeaderStyle = CreateRightHeaderStyle(),
        ElementStyle = CreateRightTextBlockStyle(),
        EditingElementStyle = CreateRightTextBoxStyle()
    };

    private static DataGridTextColumn CreateAllocationColumn(string header, int cellIndex)
    {
        // For cellIndex 2 this builds the indexer path "Cells[2].Quantity".
        var bindingPath = nameof(AllocationRowModel.Cells) + "[" + cellIndex + "].Quantity";

        // Edited quantities are written back only when the cell editor loses focus; the header is
        // the batch code.
        return new DataGridTextColumn
        {
            Header = header,
            Width = new DataGridLength(86),
            Binding = new Binding(bindingPath)
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
                StringFormat = "0"
            },
            HeaderStyle = CreateRightHeaderStyle(),
            ElementStyle = CreateRightTextBlockStyle(),
            EditingElementStyle = CreateRightTextBoxStyle()
        };
    }

    private static Style CreateRightHeaderStyle()
    {
        Style style = new(typeof(DataGridColumnHeader));
        style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Right));
        return style;
    }

    private static Style CreateRightTextBlockStyle()
    {
        Style style = new(typeof(TextBlock));
        style.Setters.Add(new Setter(TextBlock.HorizontalAlignmentProperty, HorizontalAlignment.Right));
        style.Setters.Add(new Setter(TextBlock.TextAlignmentProperty, TextAlignment.Right));
        return style;
    }

    private static Style CreateRightTextBoxStyle()
    {
        Style style = new(typeof(TextBox));
        style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Right));
        // The 3-unit side padding keeps right-aligned digits off the cell border while editing.
        style.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(3, 0, 3, 0)));
        return style;
    }
}
