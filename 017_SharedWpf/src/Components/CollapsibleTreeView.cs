namespace Shared.Wpf.Components;

public enum EnterKeyBehavior
{
    ExecuteIconClick,   // Default: run the icon OverlayCommand on Enter
    UpdateSource,       // Just propagate the binding (push the TextBox value up)
    None                // Swallow the Enter key, no action
}

public enum AutoExpandMode
{
    None,    // No automatic expansion
    Roots,   // Expand only root nodes
    All      // Expand all nodes in the tree
}

/// <summary>
/// A TreeView that can open its nodes by itself as they are created: none, the root nodes, or all nodes
/// (see <see cref="AutoExpandMode"/>).
/// </summary>
public class CollapsibleTreeView : TreeView
{
    public static readonly DependencyProperty AutoExpandModeProperty =
        DependencyProperty.Register(nameof(AutoExpandMode), typeof(AutoExpandMode), typeof(CollapsibleTreeView),
            new PropertyMetadata(AutoExpandMode.None));

    public AutoExpandMode AutoExpandMode
    {
        get => (AutoExpandMode)GetValue(AutoExpandModeProperty);
        set => SetValue(AutoExpandModeProperty, value);
    }

    protected override DependencyObject GetContainerForItemOverride() => new CollapsibleTreeViewItem(this);

    protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeViewItem;

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);

        if (element is TreeViewItem treeViewItem && AutoExpandMode != AutoExpandMode.None)
        {
            treeViewItem.IsExpanded = true;
        }
    }

    /// <summary>
    /// The node container: its child nodes open when the tree's mode is <see cref="AutoExpandMode.All"/>.
    /// </summary>
    private sealed class CollapsibleTreeViewItem : TreeViewItem
    {
        private readonly CollapsibleTreeView _tree;

        public CollapsibleTreeViewItem(CollapsibleTreeView tree)
        {
            _tree = tree;
        }

        protected override DependencyObject GetContainerForItemOverride() => new CollapsibleTreeViewItem(_tree);

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TreeViewItem;

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);

            if (element is TreeViewItem treeViewItem && _tree.AutoExpandMode == AutoExpandMode.All)
            {
                treeViewItem.IsExpanded = true;
            }
        }
    }
}
