using System.Windows;
using Backoffice.Configuration;

namespace Backoffice.UI.Dialogs;

/// <summary>
/// Asks for the connection settings when the back office has none. Result holds what was entered.
/// </summary>
public partial class ConfigurationDialog : Window
{
    public AppSettings? Result { get; private set; }

    public ConfigurationDialog(ConfigurationViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += (saved, settings) =>
        {
            Result = saved ? settings : null;
            DialogResult = saved;
        };
    }
}
