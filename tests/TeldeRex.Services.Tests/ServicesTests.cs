using System;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Common;
using Common.IServices;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using TeldeRex.Models;
using TeldeRex.Models.PaymentValidation;
using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.Services;
using Xunit;

namespace TeldeRex.Services.Tests
{
    /// <summary>
    /// The services of 004 joined as the Bootstrapper registers them, with the domain context talking to a server
    /// double. Operations complete on the dispatcher, so each test pumps it as the host's loop would.
    /// </summary>
    public partial class ServicesTests
    {
        private readonly TestServer server = new TestServer();

        public ServicesTests()
        {
            // Continuations run on the thread that pumps the dispatcher, as on the plug-in's UI thread.
            SynchronizationContext.SetSynchronizationContext(null);
            if (Application.Current == null)
                new Application();

            new TestBootstrapper().Run();

            // The one context of the application, pointed at the server double instead of the service address.
            var domainContextService = ServiceLocator.Current.GetInstance<IDomainContextService>();
            typeof(DomainContextService).GetField("_dc", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(domainContextService, new TeldeRexDomainContext(server));
        }

        /// <summary>The service registrations of the application's Bootstrapper, without the shell.</summary>
        private sealed partial class TestBootstrapper : UnityBootstrapper
        {
            protected override DependencyObject CreateShell()
            {
                Container.RegisterType<IUserModelService, UserModelService>(new ContainerControlledLifetimeManager());
                Container.RegisterType<IPaymentValidator, PaymentValidator>(new ContainerControlledLifetimeManager());
                Container.RegisterType<IDomainContextService, DomainContextService>(new ContainerControlledLifetimeManager());
                RegisterProjectServices();
                return null;
            }

            partial void RegisterProjectServices();
        }

        private static T Pump<T>(Task<T> task)
        {
            Deployment.Current.Dispatcher.ProcessQueue();
            Assert.True(task.IsCompleted);
            return task.Result;
        }

        [Fact]
        public void PaymentValidator_RefusesPastThePlansLimit_AndWhenTheServerCannotAnswer()
        {
            var validator = ServiceLocator.Current.GetInstance<IPaymentValidator>();
            var userId = Guid.NewGuid();
            server.ProjectLimit = 2;

            server.ProjectCount = 1;
            Assert.True(Pump(validator.ValidateProjectCount(userId)));

            server.ProjectCount = 2;
            Assert.False(Pump(validator.ValidateProjectCount(userId)));

            server.ProjectCount = 0;
            server.Fails = true;
            Assert.False(Pump(validator.ValidateProjectCount(userId)));
            Assert.Equal(PaymentValidationResult.Denied, Pump(validator.ValidateProjectToLoad(userId)));
        }
    }
}
