/*
 * A WPF user control for choosing printers, exposing six dependency properties: two flags
 * (handheld, own terminal), two item sources (general and terminal printers) and two selected
 * values. The code-behind only registers these properties and loads the markup. The two value
 * properties bind two-way by default, so a plain binding in the host writes the user's selection
 * back to its source.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.UserControls
{
    public partial class ContextualPrinterEditor : UserControl
    {
        /// <summary>
        /// Both flags default to false, so a control with nothing bound behaves as neither handheld
        /// nor own terminal.
        /// </summary>
        public static readonly DependencyProperty IsHandheldProperty =
            DependencyProperty.Register(nameof(IsHandheld), typeof(bool), typeof(ContextualPrinterEditor), new PropertyMetadata(false));

        public static readonly DependencyProperty IsOwnTerminalProperty =
            DependencyProperty.Register(nameof(IsOwnTerminal), typeof(bool), typeof(ContextualPrinterEditor), new PropertyMetadata(false));

        /// <summary>
        /// The item sources default to null and are typed as non-generic IEnumerable, so any
        /// collection can be bound without a cast.
        /// </summary>
        public static readonly DependencyProperty PrintersProperty =
            DependencyProperty.Register(nameof(Printers), typeof(IEnumerable), typeof(ContextualPrinterEditor), new PropertyMetadata(null));

        public static readonly DependencyProperty TerminalPrintersProperty =
            DependencyProperty.Register(nameof(TerminalPrinters), typeof(IEnumerable), typeof(ContextualPrinterEditor), new PropertyMetadata(null));

        /// <summary>
        /// BindsTwoWayByDefault means a binding written without a Mode still pushes changes from
        /// the control back to the bound source.
        /// </summary>
        public static readonly DependencyProperty PrinterValueProperty =
            DependencyProperty.Register(nameof(PrinterValue), typeof(object), typeof(ContextualPrinterEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty TerminalPrinterValueProperty =
            DependencyProperty.Register(nameof(TerminalPrinterValue), typeof(object), typeof(ContextualPrinterEditor), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public ContextualPrinterEditor()
        {
            InitializeComponent();
        }

        public bool IsHandheld
        {
            get => (bool)GetValue(IsHandheldProperty);
            set => SetValue(IsHandheldProperty, value);
        }

        public bool IsOwnTerminal
        {
            get => (bool)GetValue(IsOwnTerminalProperty);
            set => SetValue(IsOwnTerminalProperty, value);
        }

        public IEnumerable Printers
        {
            get => (IEnumerable)GetValue(PrintersProperty);
            set => SetValue(PrintersProperty, value);
        }

        public IEnumerable TerminalPrinters
        {
            get => (IEnumerable)GetValue(TerminalPrintersProperty);
            set => SetValue(TerminalPrintersProperty, value);
        }

        /// <summary>
        /// Nullable because the registered default is null until a binding or caller sets a value.
        /// </summary>
        public object? PrinterValue
        {
            get => GetValue(PrinterValueProperty);
            set => SetValue(PrinterValueProperty, value);
        }

        public object? TerminalPrinterValue
        {
            get => GetValue(TerminalPrinterValueProperty);
            set => SetValue(TerminalPrinterValueProperty, value);
        }
    }
}
