/*
 * Contract that lists printer names and hands out a printable report.
 */
using System.Collections.Generic;

namespace Reporting.Interfaces
{
    public interface IPrintingService
    {
        List<string> GetPrinters();
        IReport GetReport();
    }
}
