/*
 * Contract for a report: register named data sources, load a file, prepare, then print, optionally
 * showing a dialog.
 */
using System.Collections;

namespace Reporting.Interfaces
{
    public interface IReport
    {
        void RegisterData(IEnumerable data, string name);
        void Load(string fileName);
        bool Prepare();
        void PrintPrepared();
        void Print();

        string Printer { get; set; }
        bool ShowDialog { get; set; }
    }
}
