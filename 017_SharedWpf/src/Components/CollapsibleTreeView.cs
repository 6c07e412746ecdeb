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
