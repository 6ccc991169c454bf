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
        public readonly Dictionary<string, UserDTO> Users = new Dictionary<string, UserDTO>();
        public readonly List<ProjectItemDTO> Projects = new List<ProjectItemDTO>();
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
                case "ValidateUserDataForSignUp":
                    if (Users.ContainsKey((string)p["userName"]))
                        return Answer("DuplicateUserName");
                    return Answer(Users.Values.Any(u => u.Email == (string)p["userEmail"]) ? "DuplicateEmail" : null);
                case "CreateNewUser":
                    var user = new UserDTO { UserId = Guid.NewGuid(), UserName = (string)p["userName"], UserPassword = (string)p["password"], Email = (string)p["email"] };
                    Users[user.UserName] = user;
                    return Answer(Copy(user));
                case "GetUserByLogin":
                    UserDTO found;
                    return Answer(Users.TryGetValue((string)p["login"], out found) ? Copy(found) : null);
                case "SaveUserChanges":
                    var changed = (UserDTO)p["userDTO"];
                    Users[changed.UserName] = Copy(changed);
                    return Answer(true);
                case "ValidateProjectCount":
                    return Answer(ProjectCount < ProjectLimit);
                case "ValidateProjectToLoad":
                    return Answer(PaymentValidationResult.Allowed);
                case "CreateProject":
                    var project = new ProjectItemDTO { Id = Projects.Count + 1, Name = (string)p["projectName"], OwnerId = (Guid)p["userId"], Created = DateTime.Now };
                    Projects.Add(project);
                    return Answer(project);
                case "GetProjectsByUser":
                    return Answer(Projects.Where(pr => pr.OwnerId == (Guid)p["userId"]).ToList());
            }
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

        private static UserDTO Copy(UserDTO user)
        {
            return new UserDTO { UserId = user.UserId, UserName = user.UserName, UserPassword = user.UserPassword, Email = user.Email, NickName = user.NickName };
        }
    }
}
