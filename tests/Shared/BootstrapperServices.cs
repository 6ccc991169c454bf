/*
 * Builds a Unity container with the program's services and makes it the source the service locator
 * reads, so code that resolves services through ServiceLocator finds them. Every service except
 * ICollaborate is registered with ContainerControlledLifetimeManager, so the container hands out
 * one shared instance of each. ICollaborate uses the default registration, which gives a new
 * Collaborate on every resolve. Each call builds a new container and replaces the locator's
 * source, so services resolved afterwards come as new instances.
 */
using Common.IServices;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using TeldeRex.Models;
using TeldeRex.Models.PaymentValidation;
using TeldeRex.Services;
using Unity;
using Unity.Lifetime;

namespace TeldeRex.Tests.Shared
{
    /// <summary>
    /// The services Bootstrapper.CreateShell registers, in a container the service locator hands out, for tests
    /// that put a page on the root without the shell.
    /// </summary>
    public static class BootstrapperServices
    {
        public static UnityContainer Register()
        {
            var container = new UnityContainer();
            container.RegisterType<IUserModelService, UserModelService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IUserProjectService, UserProjectService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IProjectSubscriptionService, ProjectSubscriptionService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ITemplateService, TemplateService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPricingPlanService, PricingPlanService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILoadersService, LoadersService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPaymentValidator, PaymentValidator>(new ContainerControlledLifetimeManager());
            container.RegisterType<IPopupService, PopupService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDomainContextService, DomainContextService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILoadProjectService, LoadProjectService>(new ContainerControlledLifetimeManager());
            container.RegisterType<IAccountService, AccountService>(new ContainerControlledLifetimeManager());
            container.RegisterType<INavigationService, NavigationService>(new ContainerControlledLifetimeManager());
            // Registered without a lifetime manager, so every resolve builds a new Collaborate.
            container.RegisterType<global::Common.Services.ICollaborate, Collaborate>();
            // The provider wraps the same container on each call, so the shared instances persist
            // across lookups.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocatorAdapter(container));
            // Returning the container lets a caller add registrations that the locator then also
            // serves.
            return container;
        }
    }
}
