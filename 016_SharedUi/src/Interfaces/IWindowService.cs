using System.Threading.Tasks;

namespace Shared.Ui.Interfaces;

/// <summary>
/// Window flow control Service.<br/>
/// Interface is applied to all possible, but separate implementations for WPF and MAUI.<br/>
/// First the ViewModel is instantiated, passed to the service function with the ViewModel type, then the service will create the window with a datacontext constructor dependency injection (what is the ViewModel).
/// </summary>
public interface IWindowService
{
    Task<TResult?> ShowDialogAsync<TViewModel, TResult>(TViewModel viewModel);

    void ShowWindow<TViewModel>();
}
