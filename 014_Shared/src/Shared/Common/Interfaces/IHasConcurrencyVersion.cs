/*
 * Declares an int ConcurrencyVersion that implementing types expose for both reading and writing.
 */
namespace Shared.Common.Interfaces;

public interface IHasConcurrencyVersion
{
	int ConcurrencyVersion { get; set; }
}
