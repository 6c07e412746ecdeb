/*
 * Contract for running a report file: print or preview copies on a named printer, or open a
 * designer that reports back through a callback. Each call takes data sources keyed by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common.Entities;

namespace Reporting.Interfaces
{
    public interface IReportManager
    {
        void Init();
        Task Print(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data);
        Task Preview(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data);
        Task<bool> Design(ReportFile reportFile, Dictionary<string, IEnumerable> data, Func<ReportFile, Task> callback, bool isReadonly = false);
    }
}
