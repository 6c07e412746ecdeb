/*
 * Supplies printing helpers: printer names from System.Drawing, and a new FastReportReport for
 * each GetReport call, so reports share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Reporting.Interfaces;

namespace Reporting.Wpf.Services
{
    public class PrintingService : IPrintingService
    {
        /// <summary>The printers installed on this machine (Windows only; none elsewhere).</summary>
        public List<string> GetPrinters()
        {
            // The version check also satisfies the platform analyzer for the Windows-only printing
            // API.
            if (!OperatingSystem.IsWindowsVersionAtLeast(6, 1))
            {
                return new List<string>();
            }

            // InstalledPrinters is a non-generic collection, hence Cast.
            return System.Drawing.Printing.PrinterSettings.InstalledPrinters.Cast<string>().ToList();
        }

        public IReport GetReport()
        {
            return new FastReportReport();
        }
    }
}
