/*
 * Driver shown on a printed document header; only the name is carried.
 */
namespace Shared.Common.Dtos.Print;

public class DriverPrintDto
{
    public required string Name { get; set; }
}
