/*
 * Registers UserProjectService as the bootstrapper does, through a partial hook of the shared test
 * bootstrapper. The test then creates a project for an owner and reads the owner's projects back
 * as project models.
 */
using System;
using System.Linq;
using Common.IServices;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using TeldeRex.Helpers;
using TeldeRex.Models;
using Xunit;

namespace TeldeRex.Services.Tests
{
    /// <summary>
    /// UserProjectService, registered as the Bootstrapper registers it.
    /// </summary>
    public partial class ServicesTests
    {
        private sealed partial class TestBootstrapper
        {
            partial void RegisterProjectServices()
            {
                // ContainerControlledLifetimeManager keeps one instance per container, so every
                // resolve returns the same service.
                Container.RegisterType<IUserProjectService, UserProjectService>(new ContainerControlledLifetimeManager());
            }
        }

        [Fact]
        public void UserProjectService_CreatesAProject_AndLoadsTheOwnersProjectsAsProjectModels()
        {
            var service = ServiceLocator.Current.GetInstance<IUserProjectService>();
            var owner = Guid.NewGuid();

            var created = Pump(service.CreatNewProject("Shop", owner, new byte[] { 1, 2 }));
            Assert.True(created.Successful);
            // The first project created is expected to get id 1.
            Assert.Equal(1, created.Result.Id);

            var loaded = Pump(service.GetProjectsByUserId(owner));
            Assert.True(loaded.Successful);
            // Single fails if the owner has any project other than the one just created.
            var project = loaded.Result.Select(dto => dto.ToProjectModel()).Single();
            Assert.Equal(1, project.ProjectID);
            Assert.Equal("Shop", project.ProjectName);
            Assert.Equal(owner, project.OwnerID);
            // The settings of the converted model carry the project's id.
            Assert.Equal(1, project.Settings.ProjectId);
        }
    }
}
