/*
 * Declares one awaitable setup step for types that initialize asynchronously.
 */
using System.Threading.Tasks;

namespace Shared.Ui.Interfaces;

public interface IAsyncInitializable
{
	public Task EnsureInitializedAsync();
}
