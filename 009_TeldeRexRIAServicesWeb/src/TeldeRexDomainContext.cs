/*
 * Client-side proxy that turns named server domain operations into typed calls. Query methods only
 * build an EntityQuery naming a server query and its arguments; nothing goes over the wire until
 * the query is loaded through the context. Invoke methods start a named server operation at once
 * and return an InvokeOperation that completes asynchronously. Every method first hands its
 * arguments, keyed by parameter name, to ValidateMethod and only then builds or starts the
 * operation. Each invoke operation comes as a pair of overloads, one taking a completion callback
 * and user state and one without.
 */
namespace TeldeRex.RIA.Services.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    
    
    public sealed partial class TeldeRexDomainContext : DomainContext
    {
        #region Query methods
        /// <summary>
        /// Two names are in play: ValidateMethod gets this method's own name, ending in "Query",
        /// while CreateQuery gets the server query name without that suffix, so each string must
        /// track its own side.
        /// </summary>
        public EntityQuery<CollaborationSession> GetSubversionsByProjectIdQuery(int projectID)
        {
            // Validation runs before the query object exists, so an argument that fails the
            // method's validation rules throws a ValidationException here and no query is
            // returned.
            this.ValidateMethod("GetSubversionsByProjectIdQuery", new Dictionary<string, object>
            {
                {
                    "projectID", 
                    projectID
                }
            });
            // The final arguments mark the query as free of side effects and composable, so
            // callers may append Where, OrderBy, Skip or Take and those clauses travel with the
            // request; the parameter dictionary is built afresh rather than shared with
            // validation.
            return base.CreateQuery<CollaborationSession>("GetSubversionsByProjectId", new Dictionary<string, object>
            {
                {
                    "projectID", 
                    projectID
                }
            }, false, true);
        }
        
        /// <summary>
        /// Same pattern as the subversion query, returning Team entities for one project id.
        /// </summary>
        public EntityQuery<Team> GetTeamByProjectIDQuery(int projectID)
        {
            this.ValidateMethod("GetTeamByProjectIDQuery", new Dictionary<string, object>
            {
                {
                    "projectID", 
                    projectID
                }
            });
            // The key "projectID" must match the server query's parameter name, since arguments
            // are bound by name, not position.
            return base.CreateQuery<Team>("GetTeamByProjectID", new Dictionary<string, object>
            {
                {
                    "projectID", 
                    projectID
                }
            }, false, true);
        }
        
        /// <summary>
        /// Parameterless query over all teams; composability lets callers narrow it client-side
        /// before loading.
        /// </summary>
        public EntityQuery<Team> GetTeamsQuery()
        {
            // Null is passed instead of an empty dictionary when the method takes no parameters.
            this.ValidateMethod("GetTeamsQuery", null);
            return base.CreateQuery<Team>("GetTeams", null, false, true);
        }
        
        /// <summary>
        /// Returns User entities, not Team entities, although the server query is keyed by project
        /// id.
        /// </summary>
        public EntityQuery<User> GetTeamUserByProjectIdQuery(int projectID)
        {
            this.ValidateMethod("GetTeamUserByProjectIdQuery", new Dictionary<string, object>
            {
                {
                    "projectID", 
                    projectID
                }
            });
            return base.CreateQuery<User>("GetTeamUserByProjectId", new Dictionary<string, object>
            {
                {
                    "projectID", 
                    projectID
                }
            }, false, true);
        }
        
        /// <summary>
        /// Parameterless query whose only input besides the name is the composable flag.
        /// </summary>
        public EntityQuery<TemplateCategory> GetTemplateCategoriesQuery()
        {
            this.ValidateMethod("GetTemplateCategoriesQuery", null);
            return base.CreateQuery<TemplateCategory>("GetTemplateCategories", null, false, true);
        }
        
        public EntityQuery<Template> GetTemplatesQuery()
        {
            this.ValidateMethod("GetTemplatesQuery", null);
            return base.CreateQuery<Template>("GetTemplates", null, false, true);
        }
        
        /// <summary>
        /// A null email is still placed in the dictionary as a null value, so the decision about
        /// null is left to validation and the server.
        /// </summary>
        public EntityQuery<TemporaryUser> GetTemporaryUserByEmailQuery(string email)
        {
            this.ValidateMethod("GetTemporaryUserByEmailQuery", new Dictionary<string, object>
            {
                {
                    "email", 
                    email
                }
            });
            // The argument is bound to the server parameter named "email".
            return base.CreateQuery<TemporaryUser>("GetTemporaryUserByEmail", new Dictionary<string, object>
            {
                {
                    "email", 
                    email
                }
            }, false, true);
        }
        
        /// <summary>
        /// Guid is a value type, so the argument can never be null here, unlike the email overload.
        /// </summary>
        public EntityQuery<TemporaryUser> GetTemporaryUserByUserIDQuery(System.Guid userID)
        {
            this.ValidateMethod("GetTemporaryUserByUserIDQuery", new Dictionary<string, object>
            {
                {
                    "userID", 
                    userID
                }
            });
            return base.CreateQuery<TemporaryUser>("GetTemporaryUserByUserID", new Dictionary<string, object>
            {
                {
                    "userID", 
                    userID
                }
            }, false, true);
        }
        
        /// <summary>
        /// Returns every TemporaryUser the server query yields unless the caller composes a filter.
        /// </summary>
        public EntityQuery<TemporaryUser> GetTemporaryUsersQuery()
        {
            this.ValidateMethod("GetTemporaryUsersQuery", null);
            return base.CreateQuery<TemporaryUser>("GetTemporaryUsers", null, false, true);
        }
        
        public EntityQuery<User> GetUsersQuery()
        {
            this.ValidateMethod("GetUsersQuery", null);
            return base.CreateQuery<User>("GetUsers", null, false, true);
        }
        
        /// <summary>
        /// The server query name and this method differ only by the "Query" suffix, as in every
        /// query here.
        /// </summary>
        public EntityQuery<User> GetUsersByUserIDQuery(System.Guid userID)
        {
            this.ValidateMethod("GetUsersByUserIDQuery", new Dictionary<string, object>
            {
                {
                    "userID", 
                    userID
                }
            });
            return base.CreateQuery<User>("GetUsersByUserID", new Dictionary<string, object>
            {
                {
                    "userID", 
                    userID
                }
            }, false, true);
        }
        
        /// <summary>
        /// Last query; parameterless and composable like the other list queries.
        /// </summary>
        public EntityQuery<UserSubscription> GetUserSubscriptionsQuery()
        {
            this.ValidateMethod("GetUserSubscriptionsQuery", null);
            return base.CreateQuery<UserSubscription>("GetUserSubscriptions", null, false, true);
        }
        #endregion
        
        #region Invoke methods
        /// <summary>
        /// Callback overload: the callback is invoked once the operation finishes, whether it
        /// succeeded or failed, and userState is carried through unchanged on the operation object.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.SubVersionDTO> AddSubVersion(int projectId, byte[] data, Action<InvokeOperation<TeldeRex.RIA.Services.Web.DTO.SubVersionDTO>> callback, object userState)
        {
            // Unlike the query methods, invoke methods build one dictionary and reuse it for both
            // validation and the call.
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("projectId", projectId);
            // The byte array is passed by reference into the dictionary; changing it before the
            // request is serialized could change what is sent.
            _parameters.Add("data", data);
            // Validation happens before any request starts, so invalid input throws synchronously
            // and the callback is never called.
            this.ValidateMethod("AddSubVersion", _parameters);
            // The true flag marks the operation as having side effects; the second argument tells
            // the framework to deserialize the reply as SubVersionDTO.
            return this.InvokeOperation<TeldeRex.RIA.Services.Web.DTO.SubVersionDTO>("AddSubVersion", typeof(TeldeRex.RIA.Services.Web.DTO.SubVersionDTO), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Overload without callback; callers observe completion through the returned operation's
        /// Completed event or properties.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.SubVersionDTO> AddSubVersion(int projectId, byte[] data)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("projectId", projectId);
            _parameters.Add("data", data);
            this.ValidateMethod("AddSubVersion", _parameters);
            // The base InvokeOperation returns the non-generic type, so the result is cast; the
            // cast relies on the returned object being the generic operation for SubVersionDTO and
            // throws InvalidCastException otherwise.
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.DTO.SubVersionDTO>)(this.InvokeOperation("AddSubVersion", typeof(TeldeRex.RIA.Services.Web.DTO.SubVersionDTO), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// The Template entity itself is the single argument, so it is serialized as a parameter
        /// rather than submitted as a change set.
        /// </summary>
        public InvokeOperation<bool> AddTemplate(Template template, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("template", template);
            this.ValidateMethod("AddTemplate", _parameters);
            // The reply is a bool produced by the server operation.
            return this.InvokeOperation<bool>("AddTemplate", typeof(bool), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Same call as the callback overload, with both callback and user state passed as null.
        /// </summary>
        public InvokeOperation<bool> AddTemplate(Template template)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("template", template);
            this.ValidateMethod("AddTemplate", _parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("AddTemplate", typeof(bool), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Role travels as a plain int; this code applies no range check beyond whatever validation
        /// rules the method carries.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.TeamUserDTO> AddUserToTeamByEmail(string userEmail, int projectId, int role, Action<InvokeOperation<TeldeRex.RIA.Services.Web.DTO.TeamUserDTO>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userEmail", userEmail);
            _parameters.Add("projectId", projectId);
            _parameters.Add("role", role);
            // All three arguments are checked together before the call starts.
            this.ValidateMethod("AddUserToTeamByEmail", _parameters);
            // The reply is deserialized as TeamUserDTO.
            return this.InvokeOperation<TeldeRex.RIA.Services.Web.DTO.TeamUserDTO>("AddUserToTeamByEmail", typeof(TeldeRex.RIA.Services.Web.DTO.TeamUserDTO), _parameters, true, callback, userState);
        }
        
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.TeamUserDTO> AddUserToTeamByEmail(string userEmail, int projectId, int role)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userEmail", userEmail);
            _parameters.Add("projectId", projectId);
            _parameters.Add("role", role);
            this.ValidateMethod("AddUserToTeamByEmail", _parameters);
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.DTO.TeamUserDTO>)(this.InvokeOperation("AddUserToTeamByEmail", typeof(TeldeRex.RIA.Services.Web.DTO.TeamUserDTO), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Single-argument operation returning the server's bool result.
        /// </summary>
        public InvokeOperation<bool> ArchiveProject(int projectId, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("projectId", projectId);
            this.ValidateMethod("ArchiveProject", _parameters);
            return this.InvokeOperation<bool>("ArchiveProject", typeof(bool), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Without a callback, a failure surfaces only on the returned operation.
        /// </summary>
        public InvokeOperation<bool> ArchiveProject(int projectId)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("projectId", projectId);
            this.ValidateMethod("ArchiveProject", _parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("ArchiveProject", typeof(bool), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Returns the non-generic InvokeOperation because the server operation has no result
        /// value.
        /// </summary>
        public InvokeOperation ChangeApprovedStatusInTemplate(int templateId, int approveStatus, Action<InvokeOperation> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("templateId", templateId);
            _parameters.Add("approveStatus", approveStatus);
            this.ValidateMethod("ChangeApprovedStatusInTemplate", _parameters);
            // typeof(void) tells the framework there is no value to deserialize; completion and
            // error are the only outcome.
            return this.InvokeOperation("ChangeApprovedStatusInTemplate", typeof(void), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Needs no cast, since the non-generic operation is already the declared return type.
        /// </summary>
        public InvokeOperation ChangeApprovedStatusInTemplate(int templateId, int approveStatus)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("templateId", templateId);
            _parameters.Add("approveStatus", approveStatus);
            this.ValidateMethod("ChangeApprovedStatusInTemplate", _parameters);
            return this.InvokeOperation("ChangeApprovedStatusInTemplate", typeof(void), _parameters, true, null, null);
        }
        
        /// <summary>
        /// Three arguments of mixed types are sent under the names "userId", "projectId" and
        /// "newRole".
        /// </summary>
        public InvokeOperation<bool> ChangeRole(System.Guid userId, int projectId, int newRole, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userId", userId);
            _parameters.Add("projectId", projectId);
            _parameters.Add("newRole", newRole);
            this.ValidateMethod("ChangeRole", _parameters);
            return this.InvokeOperation<bool>("ChangeRole", typeof(bool), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Same request as the callback overload; the bool result is read from the returned
        /// operation once it completes.
        /// </summary>
        public InvokeOperation<bool> ChangeRole(System.Guid userId, int projectId, int newRole)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userId", userId);
            _parameters.Add("projectId", projectId);
            _parameters.Add("newRole", newRole);
            this.ValidateMethod("ChangeRole", _parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("ChangeRole", typeof(bool), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Color is an int with no conversion or range handling on this side.
        /// </summary>
        public InvokeOperation<bool> ChangeUserColor(System.Guid userId, int color, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userId", userId);
            _parameters.Add("color", color);
            this.ValidateMethod("ChangeUserColor", _parameters);
            return this.InvokeOperation<bool>("ChangeUserColor", typeof(bool), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Validation and invocation use the same name string, "ChangeUserColor", in both
        /// overloads.
        /// </summary>
        public InvokeOperation<bool> ChangeUserColor(System.Guid userId, int color)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userId", userId);
            _parameters.Add("color", color);
            this.ValidateMethod("ChangeUserColor", _parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("ChangeUserColor", typeof(bool), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Although this reads like a pure check, it is still sent with the side-effects flag set
        /// to true.
        /// </summary>
        public InvokeOperation<bool> CheckUserEmail(string userEmail, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userEmail", userEmail);
            this.ValidateMethod("CheckUserEmail", _parameters);
            return this.InvokeOperation<bool>("CheckUserEmail", typeof(bool), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// A null email goes into the dictionary as a null value rather than being rejected here.
        /// </summary>
        public InvokeOperation<bool> CheckUserEmail(string userEmail)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userEmail", userEmail);
            this.ValidateMethod("CheckUserEmail", _parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("CheckUserEmail", typeof(bool), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Mirrors the email check but binds the argument as "userName".
        /// </summary>
        public InvokeOperation<bool> CheckUserName(string userName, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userName", userName);
            this.ValidateMethod("CheckUserName", _parameters);
            return this.InvokeOperation<bool>("CheckUserName", typeof(bool), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The bool answer is available only after the asynchronous operation completes, not on
        /// return.
        /// </summary>
        public InvokeOperation<bool> CheckUserName(string userName)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("userName", userName);
            this.ValidateMethod("CheckUserName", _parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("CheckUserName", typeof(bool), _parameters, true, null, null)));
        }
        
        /// <summary>
        /// Takes a NewProjectDTO as its single argument and returns a ProjectItemDTO describing the
        /// created project.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> CreateNewProject(TeldeRex.RIA.Services.Web.DTO.NewProjectDTO dto, Action<InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>> callback, object userState)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("dto", dto);
            this.ValidateMethod("CreateNewProject", _parameters);
            // The reply type given here must match the generic type argument, or the typed result
            // cannot be produced.
            return this.InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>("CreateNewProject", typeof(TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO), _parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Overload without callback; the cast relies on the framework returning the generic
        /// operation for ProjectItemDTO.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> CreateNewProject(TeldeRex.RIA.Services.Web.DTO.NewProjectDTO dto)
        {
            Dictionary<string, object> _parameters = new Dictionary<string, object>();
            _parameters.Add("dto", dto);
            this.ValidateMethod("CreateNewProject", _parameters);
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>)(this.InvokeOperation("CreateNewProject", typeof(TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO), _parameters, true, null, null)));
        }
        #endregion
    }
}
