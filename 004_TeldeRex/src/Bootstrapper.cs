/*
 * Builds the dependency-injection setup and the main window for the client, using Prism's Unity
 * bootstrapper. When App calls Run, the base class calls CreateShell. CreateShell registers the
 * service interfaces with their implementations, wires the main page to the shared main view
 * model, resolves the page and makes it the application's root visual.
 */
using System.Windows;
using Common.IServices;
using Common.Services;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity;
using TeldeRex.Models;
using TeldeRex.Models.PaymentValidation;
using TeldeRex.Models.ProjectSync;
using TeldeRex.Services;
using TeldeRex.ViewModel;
using TeldeRex.Views;

namespace TeldeRex
{
    /// <summary>
    /// The Bootstrapper sets up the application. It allows overriding of the base 
    /// functionality to customize how the application behaves.
    /// </summary>
    public class Bootstrapper : UnityBootstrapper
    {
        #region constructors

        public Bootstrapper()
        {
        }

        #endregion

        #region public methods

        /// <summary>
        /// Every registration is made before MainPage is resolved, so the services exist if
        /// anything resolved while the page is built asks for them.
        /// </summary>
        protected override DependencyObject CreateShell()
        {
            // ContainerControlledLifetimeManager makes each of these a single shared instance for
            // the container's lifetime.
            Container.RegisterType<IUserModelService, UserModelService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IUserProjectService, UserProjectService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IProjectSubscriptionService, ProjectSubscriptionService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ITemplateService, TemplateService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IPricingPlanService, PricingPlanService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<ILoadersService, LoadersService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IPaymentValidator, PaymentValidator>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IPopupService, PopupService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IDomainContextService, DomainContextService>(new ContainerControlledLifetimeManager());

            Container.RegisterType<ILoadProjectService, LoadProjectService>(new ContainerControlledLifetimeManager());
            Container.RegisterType<IAccountService, AccountService>(new ContainerControlledLifetimeManager());

            Container.RegisterType<INavigationService, NavigationService>(new ContainerControlledLifetimeManager());

            // No lifetime manager is given, so Unity's default applies and each resolve creates a
            // new collaboration object.
            Container.RegisterType<ICollaborate, TeldeRex.Models.Collaborate>();

            // InjectionConstructor makes Unity build MainPage with the existing
            // MainPageViewModel.Instance instead of creating a new view model.
            Container.RegisterType<TeldeRex.MainPage>(new InjectionConstructor(MainPageViewModel.Instance));

            // The resolved page becomes RootVisual, then is returned to the bootstrapper as the
            // shell.
            var MainPage = Container.TryResolve<TeldeRex.MainPage>();
            System.Windows.Application.Current.RootVisual = MainPage;

            return MainPage;
        }

        #endregion
    }
}
