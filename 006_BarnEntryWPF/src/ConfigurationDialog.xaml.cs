using System.Windows;
using BarnEntry.Configuration;

namespace BarnEntry.WPF;

/// <summary>
/// Asks for the connection settings when the terminal has none. Result holds what was entered.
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
