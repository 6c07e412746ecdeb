using System.Windows;

// The controls' default styles (FAIconEditBox, GroupedComboBox) live in Themes/Generic.xaml.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
