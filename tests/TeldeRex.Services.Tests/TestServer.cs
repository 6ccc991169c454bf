/*
 * A DomainClient that answers invoke operations by name from in-memory state and returns completed
 * tasks. Projects, ProjectLimit and ProjectCount are the state the tests set and read. Fails makes
 * every invoke fail with a server error before the operation name is looked at. Queries and
 * submits are not supported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.DomainServices.Client;
using System.Threading.Tasks;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.RIA.Services.Web.Enum;

namespace TeldeRex.Services.Tests
{
    /// <summary>
    /// Answers the domain service's invoke operations the tests use as the server would, keeping its own store. What
    /// it returns is a copy, as the serialised answer of the real server is.
    /// </summary>
    internal sealed class TestServer : DomainClient
    {
        public readonly List<ProjectItemDTO> Projects = new List<ProjectItemDTO>();
        /// <summary>
        /// ValidateProjectCount answers true only while ProjectCount &lt; ProjectLimit. With a
        /// limit of 3, a count of 2 gives true and 3 gives false; with both at their default of 0
        /// it gives false.
        /// </summary>
        public int ProjectLimit;
        public int ProjectCount;
        public bool Fails;

        public override Task<IEnumerable<Entity>> QueryAsync(EntityQuery query)
        {
            throw new NotSupportedException();
        }

        public override Task<object> InvokeAsync(InvokeArgs invokeArgs)
        {
            if (Fails)
                return Task.FromException<object>(new DomainOperationException("The server is not reachable.", OperationErrorStatus.ServerError));
            var p = invokeArgs.Parameters;
            switch (invokeArgs.OperationName)
            {
                case "ValidateProjectCount":
                    return Answer(ProjectCount < ProjectLimit);
                case "ValidateProjectToLoad":
                    return Answer(PaymentValidationResult.Allowed);
                case "CreateProject":
                    // Ids follow the list length, so the first project created gets 1, the next 2.
                    // The name and the owner come from the "projectName" and "userId" parameters.
                    var project = new ProjectItemDTO { Id = Projects.Count + 1, Name = (string)p["projectName"], OwnerId = (Guid)p["userId"], Created = DateTime.Now };
                    Projects.Add(project);
                    return Answer(project);
                case "GetProjectsByUser":
                    // ToList takes the owner's matches at the moment of the answer.
                    return Answer(Projects.Where(pr => pr.OwnerId == (Guid)p["userId"]).ToList());
            }
            // An operation name not handled above throws from the call itself instead of returning
            // a faulted task.
            throw new NotSupportedException(invokeArgs.OperationName);
        }

        public override Task<IEnumerable<ChangeSetEntry>> SubmitAsync(EntityChangeSet changeSet)
        {
            throw new NotSupportedException();
        }

        private static Task<object> Answer(object value)
        {
            return Task.FromResult(value);
        }
    }
}
