/*
 * Contract with a single Warmup call and no other members.
 */
namespace Reporting.Interfaces
{
    public interface IReportService
    {
        void Warmup();
    }
}
