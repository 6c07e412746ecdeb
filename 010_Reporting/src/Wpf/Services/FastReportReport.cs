/*
 * Wraps one FastReport Report, created with the instance, and passes each IReport member straight
 * to it; Printer and ShowDialog read and write its PrintSettings. PrintPrepared outputs what
 * Prepare built, so it depends on a successful Prepare, while Print prepares and prints in one
 * call.
 */
using System.Collections;
using Reporting.Interfaces;

namespace Reporting.Wpf.Services
{
    /// <summary>
    /// IReport over one FastReport report.
    /// </summary>
    public class FastReportReport : IReport
    {
        private readonly FastReport.Report _report = new();

        public string Printer
        {
            get => _report.PrintSettings.Printer;
            set => _report.PrintSettings.Printer = value;
        }

        public bool ShowDialog
        {
            get => _report.PrintSettings.ShowDialog;
            set => _report.PrintSettings.ShowDialog = value;
        }

        public void RegisterData(IEnumerable data, string name) => _report.RegisterData(data, name);

        public void Load(string fileName) => _report.Load(fileName);

        public bool Prepare() => _report.Prepare();

        public void PrintPrepared() => _report.PrintPrepared();

        public void Print() => _report.Print();
    }
}
