/*
 * Holds a name, abbreviation and decimal factor; each must be set when the object is created.
 */
namespace Shared.Common.Dtos.Print;

public class UomPrintDto
{
    public required string Name { get; set; }
    public required string Abbreviation { get; set; }
    public required decimal Factor { get; set; }
}
