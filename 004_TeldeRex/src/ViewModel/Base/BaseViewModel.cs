/*
 * Base for view models that supplies the current deployment's dispatcher and the loader and popup
 * services, each resolved from the service locator on every access. It also exposes a lazily
 * created page-loaded command. Derived classes override its execute and can-execute hooks, and the
 * default execute does nothing.
 */
using System.Windows;
using Common.IServices;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.ObjectModel.Base;

namespace TeldeRex.ViewModel.Base
{
    public abstract class BaseViewModel : Model
    {
        protected System.Windows.Threading.Dispatcher Dispatcher
        {
            get { return Deployment.Current.Dispatcher; }
        }

        protected ILoadersService LoadersService
        {
            get { return ServiceLocator.Current.GetInstance<ILoadersService>(); }
        }

        protected IPopupService PopupService
        {
            get { return ServiceLocator.Current.GetInstance<IPopupService>(); }
        }

        private DelegateCommand<object> _pageLoadedCommand;
        public DelegateCommand<object> PageLoadedCommand
        {
            get
            {
                return _pageLoadedCommand ?? (_pageLoadedCommand = new DelegateCommand<object>(OnPageLoadedCommandExecute, OnPageLoadedCommandCanExecute));
            }
        }

        protected virtual bool OnPageLoadedCommandCanExecute(object sender)
        {
            // A null sender disables the command; any non-null sender enables it.
            return sender != null;
        }

        protected virtual void OnPageLoadedCommandExecute(object sender)
        {

        }
    }
}
