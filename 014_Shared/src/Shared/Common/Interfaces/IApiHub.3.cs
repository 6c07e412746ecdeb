using Microsoft.Extensions.Logging;
using Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Dtos;

namespace Shared.Common.Interfaces;

public partial interface IApiHub
{
    Task Diagnostics_LogPerfTraceAsync(PerfTraceResult perfTraceResult);

    Task Diagnostics_LogAsync(LogLevel logLevel, ExceptionDto? exception, string message);
}
