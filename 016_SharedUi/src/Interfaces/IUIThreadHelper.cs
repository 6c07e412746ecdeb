/*
 * Declares running an action or async delegate on the UI thread.
 */
using System;
using System.Threading.Tasks;

namespace Shared.Ui.Interfaces;

public interface IUIThreadHelper
{
	void RunOnUIThread(Action action);

	Task RunOnUIThreadAsync(Action action);

	Task RunOnUIThreadAsync(Func<Task> asyncAction);
}
