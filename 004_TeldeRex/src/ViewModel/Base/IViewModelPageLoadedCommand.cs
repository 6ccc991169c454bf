using Microsoft.Practices.Prism.Commands;

namespace TeldeRex.ViewModel.Base
{
    /// <summary>
    /// A page view model whose view runs PageLoadedCommand when it has loaded (BaseViewModel
    /// supplies the command).
    /// </summary>
    public interface IViewModelPageLoadedCommand
    {
        DelegateCommand<object> PageLoadedCommand { get; }
    }
}
