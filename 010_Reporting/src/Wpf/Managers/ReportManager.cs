/*
 * Runs stored report files through the FastReport engine. Each public call rebuilds a Report from
 * the file's bytes and the named data sources through LoadReport, applies its settings, and
 * disposes the report when the call ends. Print and Preview prepare the report first and output it
 * only when preparation succeeds. Design opens the designer; when changes come back and editing is
 * allowed, it writes the saved bytes into the ReportFile and hands the file to the caller's
 * callback. Init is a warm-up that needs no file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using FastReport;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Common.Entities;

namespace Reporting.Wpf.Managers
{
    /// <summary>
    /// Runs the .frx report files through FastReport: print to a named printer, preview, design.
    /// </summary>
    public class ReportManager : IReportManager
    {
        private readonly ILogger<ReportManager> _logger;

        public ReportManager(ILogger<ReportManager> logger)
        {
            _logger = logger;
        }

        public void Init()
        {
            // Loads the report engine once so that the first print does not pay for it.
            using var report = new Report();
            report.Prepare();
        }

        public Task Print(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data)
        {
            using var report = LoadReport(reportFile, data);
            report.PrintSettings.Printer = printer;
            report.PrintSettings.Copies = numCopies;
            // Turning off the dialog sends the output straight to the given printer; Preview
            // leaves this setting as the file defines it.
            report.PrintSettings.ShowDialog = false;

            // When Prepare returns false, nothing is printed and the returned task still completes
            // normally, since all the work here is synchronous.
            if (report.Prepare())
            {
                report.PrintPrepared();
            }
            return Task.CompletedTask;
        }

        public Task Preview(ReportFile reportFile, string printer, int numCopies, Dictionary<string, IEnumerable> data)
        {
            using var report = LoadReport(reportFile, data);
            report.PrintSettings.Printer = printer;
            report.PrintSettings.Copies = numCopies;

            if (report.Prepare())
            {
                report.ShowPrepared();
            }
            return Task.CompletedTask;
        }

        public async Task<bool> Design(ReportFile reportFile, Dictionary<string, IEnumerable> data, Func<ReportFile, Task> callback, bool isReadonly = false)
        {
            using var report = LoadReport(reportFile, data);

            // Design blocks until the designer closes, and its result is taken as whether the
            // report was changed.
            var modified = report.Design();
            // Unchanged or read-only sessions return here, so Content keeps the loaded bytes and
            // the callback is not called.
            if (!modified || isReadonly)
            {
                return modified;
            }

            using var stream = new MemoryStream();
            // The edited definition replaces Content before the callback runs, so the callback
            // receives the new bytes.
            report.Save(stream);
            reportFile.Content = stream.ToArray();

            // Callback failures are logged and swallowed: Content keeps the new bytes and the
            // method still returns true.
            try
            {
                await callback(reportFile);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "ReportManager.Design");
            }
            return modified;
        }

        private static Report LoadReport(ReportFile reportFile, Dictionary<string, IEnumerable> data)
        {
            var report = new Report();
            // A null Content becomes an empty stream; the stream is needed only while Load reads
            // it.
            using (var stream = new MemoryStream(reportFile.Content ?? Array.Empty<byte>()))
            {
                report.Load(stream);
            }
            report.FileName = reportFile.Name ?? string.Empty;

            // Each dictionary key becomes the data source name the report refers to. The caller
            // owns the returned Report and disposes it.
            foreach (var (name, source) in data)
            {
                report.RegisterData(source, name);
            }
            return report;
        }
    }
}
