/*
 * Declares the WCF service contract that the TeldeRexDomainContext's client channel uses to reach
 * the TeldeRexDomainService, with one asynchronous operation for each server method. Each
 * operation is a Begin/End pair. Begin sends a request built from its leading parameters and
 * returns an IAsyncResult at once. The matching End, given that same IAsyncResult once the
 * callback fires, yields the reply or throws. Every operation routes by fixed Action and
 * ReplyAction strings and can return a typed DomainServiceFault. Operations that return
 * QueryResult are also marked for HTTP GET, while the rest send a message body, and SubmitChanges
 * carries batched entity changes.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Windows;
using System.Security.Principal;

using TeldeRex.RIA.Services.Web;
using TeldeRex.RIA.Services.Web.Data;
using TeldeRex.RIA.Services.Web.Enum;
using TeldeRex.RIA.Services.Web.DTO;

namespace TeldeRex.RIA.Services.Web
{
    /// <summary>
    /// Represents the DomainContext corresponding to 'TeldeRexDomainService' domain service.
    /// </summary>
    public sealed partial class TeldeRexDomainContext : DomainContext
    {
        /// <summary>
        /// No Name or Namespace is given, so WCF's default contract namespace applies. That default
        /// is the prefix shared by every Action string below, followed by the domain service's
        /// name. Client and server dispatch on these exact strings, so if the service name or
        /// namespace changed on the server, every Action, ReplyAction and fault Action here would
        /// have to change with it or calls would not route.
        /// </summary>
        [ServiceContract()]
        public interface ITeldeRexDomainServiceContract
        {
            /// <summary>
            /// With AsyncPattern set, WCF treats BeginAddSubVersion and EndAddSubVersion as one
            /// operation named AddSubVersion. Only projectId and the raw data bytes go into the
            /// request. The callback and asyncState stay on the client and come back through the
            /// IAsyncResult, as AsyncState.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/AddSubVersion", ReplyAction = "http://tempuri.org/TeldeRexDomainService/AddSubVersionResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/AddSubVersionDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginAddSubVersion(int projectId, byte[] data, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Must be called with the IAsyncResult that BeginAddSubVersion returned, normally
            /// inside the callback. If the reply has not arrived yet, the call blocks the calling
            /// thread. A DomainServiceFault is rethrown here as an exception instead of a
            /// SubVersionDTO being returned.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.SubVersionDTO EndAddSubVersion(IAsyncResult result);

            /// <summary>
            /// AddTemplate sends a whole Template entity as its only argument rather than an id.
            /// The entity is serialized into the request body with whatever property values it
            /// holds at the moment Begin is called, so later edits to the object are not sent.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/AddTemplate", ReplyAction = "http://tempuri.org/TeldeRexDomainService/AddTemplateResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/AddTemplateDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginAddTemplate(Template template, AsyncCallback callback, object asyncState);
            /// <summary>
            /// A DomainServiceFault comes out of this call as a thrown exception. A false return
            /// and a failed call are therefore separate outcomes, and callers need both a check of
            /// the Boolean and a catch.
            /// </summary>
            Boolean EndAddTemplate(IAsyncResult result);

            /// <summary>
            /// The user is identified by an email string, not by Guid, and the role is a bare int.
            /// The contract accepts any int for role, so the meaning of each number is an agreement
            /// between caller and server that nothing here enforces.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/AddUserToTeamByEmail", ReplyAction = "http://tempuri.org/TeldeRexDomainService/AddUserToTeamByEmailResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/AddUserToTeamByEmailDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginAddUserToTeamByEmail(string userEmail, int projectId, int role, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Yields the TeamUserDTO sent back for this request. As with every End method, it must
            /// receive the IAsyncResult from its own Begin call; passing one from another operation
            /// is not valid under the asynchronous pattern.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.TeamUserDTO EndAddUserToTeamByEmail(IAsyncResult result);

            /// <summary>
            /// ArchiveProject sends only the project id. DeleteProject has exactly the same
            /// parameter list, so a call to the wrong one still compiles, and only the operation
            /// name tells them apart.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ArchiveProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ArchiveProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ArchiveProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginArchiveProject(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the archive request. It is valid to read only after
            /// the callback signals completion; calling it earlier blocks the caller until the
            /// reply or an error arrives.
            /// </summary>
            Boolean EndArchiveProject(IAsyncResult result);

            /// <summary>
            /// Sends the template id together with the approval status as a plain int. No enum
            /// constrains the status value on the client side, so checking whether the number is
            /// valid can only happen on the receiving end.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ChangeApprovedStatusInTemplate", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ChangeApprovedStatusInTemplateResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ChangeApprovedStatusInTemplateDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginChangeApprovedStatusInTemplate(int templateId, int approveStatus, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void but must still be called. Ending the call is how the client learns that
            /// the operation finished, and how a DomainServiceFault reaches the caller as an
            /// exception instead of going unseen.
            /// </summary>
            void EndChangeApprovedStatusInTemplate(IAsyncResult result);

            /// <summary>
            /// Takes userId, projectId and newRole in that order. Parameter names and order are
            /// part of the message contract, so renaming or reordering them here without the
            /// matching server change breaks deserialization of the request.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ChangeRole", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ChangeRoleResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ChangeRoleDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginChangeRole(global::System.Guid userId, int projectId, int newRole, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the role change. Any transport error or
            /// DomainServiceFault is raised from this call, not delivered to the callback, which
            /// only signals that End can now be invoked.
            /// </summary>
            Boolean EndChangeRole(IAsyncResult result);

            /// <summary>
            /// Passes the color as an int rather than a structured color type. How that int encodes
            /// a color is a convention between caller and server that this contract does not check.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ChangeUserColor", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ChangeUserColorResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ChangeUserColorDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginChangeUserColor(global::System.Guid userId, int color, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the color update. Under the asynchronous pattern, End
            /// is called once per IAsyncResult; calling it a second time with the same result is
            /// not supported.
            /// </summary>
            Boolean EndChangeUserColor(IAsyncResult result);

            /// <summary>
            /// Checks a single email string. The operation has no WebGet attribute, so the value
            /// travels in a message body rather than in a URL query string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/CheckUserEmail", ReplyAction = "http://tempuri.org/TeldeRexDomainService/CheckUserEmailResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/CheckUserEmailDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginCheckUserEmail(string userEmail, AsyncCallback callback, object asyncState);
            /// <summary>
            /// The Boolean is the only information returned about the email. When the answer is
            /// false, no reason comes with it, so callers cannot tell why from this reply alone.
            /// </summary>
            Boolean EndCheckUserEmail(IAsyncResult result);

            /// <summary>
            /// CheckUserName has the same shape as CheckUserEmail: one string and a Boolean reply,
            /// each with its own Action. The two can run at the same time because each call has its
            /// own IAsyncResult.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/CheckUserName", ReplyAction = "http://tempuri.org/TeldeRexDomainService/CheckUserNameResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/CheckUserNameDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginCheckUserName(string userName, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the user-name check. A null userName is sent as null
            /// rather than as an empty string, so the server can tell the two apart.
            /// </summary>
            Boolean EndCheckUserName(IAsyncResult result);

            /// <summary>
            /// CreateNewProject bundles all of its inputs into one NewProjectDTO. CreateProject
            /// below instead takes a name, an owner Guid and data bytes as separate parameters;
            /// both reply with a ProjectItemDTO.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/CreateNewProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/CreateNewProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/CreateNewProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginCreateNewProject(TeldeRex.RIA.Services.Web.DTO.NewProjectDTO dto, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Yields the ProjectItemDTO for the new project. GetProject, CreateProject and
            /// UpdateProjectData reply with the same DTO type, so one client-side model can consume
            /// all four results.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO EndCreateNewProject(IAsyncResult result);

            /// <summary>
            /// Sends userName, password and email as strings, plus the two flags isSubscribed and
            /// sendConfirmation. The password travels inside the request message, so its protection
            /// depends on the transport binding configured for this contract.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/CreateNewUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/CreateNewUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/CreateNewUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginCreateNewUser(string userName, string password, string email, bool isSubscribed, bool sendConfirmation, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the UserDTO sent back for the created user. GetUserByLogin and
            /// ValifateSocialUser reply with the same UserDTO type, so one handling path can serve
            /// all three.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.UserDTO EndCreateNewUser(IAsyncResult result);

            /// <summary>
            /// Carries the project content as byte[] projectData in the request body, so the
            /// message grows with the data. Large projects are bounded by the message size limits
            /// configured on the binding.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/CreateProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/CreateProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/CreateProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginCreateProject(string projectName, global::System.Guid userId, byte[] projectData, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the ProjectItemDTO for the created project. Any failure of the call, whether
            /// a DomainServiceFault or a transport error such as a rejected oversized message, is
            /// raised here rather than from BeginCreateProject.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO EndCreateProject(IAsyncResult result);

            /// <summary>
            /// Addresses one meta tag by its int id. The reply carries no data, and the void End
            /// method reflects that.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/DeleteMetaTag", ReplyAction = "http://tempuri.org/TeldeRexDomainService/DeleteMetaTagResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/DeleteMetaTagDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginDeleteMetaTag(int id, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void, but calling it completes the operation on the client and turns a
            /// returned DomainServiceFault into an exception. If it is skipped, errors from the
            /// deletion go unnoticed.
            /// </summary>
            void EndDeleteMetaTag(IAsyncResult result);

            /// <summary>
            /// DeleteProject takes only the project id, exactly like ArchiveProject above. The
            /// Action string is the only thing that decides which server method runs.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/DeleteProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/DeleteProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/DeleteProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginDeleteProject(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the deletion request. The contract adds no status
            /// detail beyond true or false.
            /// </summary>
            Boolean EndDeleteProject(IAsyncResult result);

            /// <summary>
            /// Addresses a sub-version by its own int id rather than by project id. Callers
            /// therefore need the specific sub-version id, not the id of the project it belongs to.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/DeleteSubVersion", ReplyAction = "http://tempuri.org/TeldeRexDomainService/DeleteSubVersionResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/DeleteSubVersionDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginDeleteSubVersion(int subVersionId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean outcome of removing that one sub-version. A fault surfaces as an
            /// exception thrown from this call.
            /// </summary>
            Boolean EndDeleteSubVersion(IAsyncResult result);

            /// <summary>
            /// Identifies the user by Guid alone. There is no confirmation argument, so this single
            /// call is the whole request.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/DeleteUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/DeleteUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/DeleteUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginDeleteUser(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// The reply is void, so an exception thrown from this call is the only signal that the
            /// deletion did not complete normally.
            /// </summary>
            void EndDeleteUser(IAsyncResult result);

            /// <summary>
            /// WebGet makes GetAccountById callable with an HTTP GET, so accountId goes into the
            /// query string instead of a message body. The Begin/End pairing and Action routing
            /// stay the same as for body-based calls.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAccountById", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAccountByIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAccountById(int accountId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// The account comes back inside a QueryResult of Account entities rather than as a
            /// single Account, even though the lookup is by one id. Callers must handle zero
            /// entities as well as one.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Account> EndGetAccountById(IAsyncResult result);

            /// <summary>
            /// The parameter is declared as Int32 rather than int. Both name the same type, so this
            /// query's message shape matches the other queries keyed by int.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAccountByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAccountByProjectId(Int32 projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Account entities for the given project. It is
            /// collection-shaped, so none or several accounts may come back, and callers should not
            /// index into it without checking.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Account> EndGetAccountByProjectId(IAsyncResult result);

            /// <summary>
            /// Passes a Guid through the GET query string in its standard text form. The receiving
            /// side parses it back into a Guid before using it.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAccountByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAccountByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Account entities tied to the user Guid, as a QueryResult.
            /// GetUserAccountByUserId takes the same Guid but replies with a single Account, not a
            /// QueryResult.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Account> EndGetAccountByUserID(IAsyncResult result);

            /// <summary>
            /// Accepts a sequence of ints, so one request can cover many projects. Because the
            /// operation is marked WebGet, the whole sequence is encoded into the request URL, and
            /// a long list makes a long URL.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByProjectIdList", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAccountByProjectIdListResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAccountByProjectIdListDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAccountByProjectIdList(IEnumerable<int> projectIdList, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns Account entities for all listed project ids in one flat QueryResult. The
            /// reply type has no grouping by project, so a caller that needs the project-to-account
            /// mapping must rebuild it from the entities' own data.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Account> EndGetAccountByProjectIdList(IAsyncResult result);

            /// <summary>
            /// Takes no arguments besides the callback and state, so the GET request carries no
            /// query parameters of its own.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAccounts", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAccountsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAccountsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAccounts(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Account entities. The request applies no filter, so how
            /// large the reply is depends entirely on the server.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Account> EndGetAccounts(IAsyncResult result);

            /// <summary>
            /// Reads data but is not marked WebGet. Its reply is a plain sequence of InvoiceDTO
            /// rather than a QueryResult, and it is sent as a message body.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAllInvoiceDataForAccount", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAllInvoiceDataForAccountResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAllInvoiceDataForAccountDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAllInvoiceDataForAccount(int accountId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the InvoiceDTO sequence for an int account id. GetInvoiceDataById, by
            /// contrast, returns a single InvoiceDTO looked up by a Guid.
            /// </summary>
            IEnumerable<InvoiceDTO> EndGetAllInvoiceDataForAccount(IAsyncResult result);

            /// <summary>
            /// The parameter type is written System.Guid instead of global::System.Guid. Both
            /// resolve to the same type, so on the wire this is an ordinary Guid.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAllTeamsByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAllTeamsByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAllTeamsByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAllTeamsByUserID(System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the user's Team entities in a QueryResult. GetTeamByProjectID and GetTeams
            /// return the same entity type under different filters.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Team> EndGetAllTeamsByUserID(IAsyncResult result);

            /// <summary>
            /// Takes no arguments at all, so no date range is sent with the request. Whatever range
            /// applies is chosen entirely on the server side.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAnalyticByDates", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAnalyticByDatesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAnalyticByDatesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAnalyticByDates(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of AnalyticByDate entities: the full set the server returns
            /// for this request without parameters.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.AnalyticByDate> EndGetAnalyticByDates(IAsyncResult result);

            /// <summary>
            /// Looks up a setting by a string key and sends it in a message body. The key is sent
            /// exactly as given, so its exact text is what the server receives.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAppSetting", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAppSettingResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAppSettingDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetAppSetting(string settingKey, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the setting's value as a string. The reference return type allows null, and
            /// callers must convert any setting that is not a string themselves.
            /// </summary>
            string EndGetAppSetting(IAsyncResult result);

            /// <summary>
            /// Sends both a login string and a projectId, so each lookup is scoped by the pair of
            /// values rather than by the login alone.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetChatUserBydLogin", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetChatUserBydLoginResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetChatUserBydLoginDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetChatUserBydLogin(string login, int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single ChatUserDTO rather than a collection. The reference return type
            /// allows a null reply, which callers should check for.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ChatUserDTO EndGetChatUserBydLogin(IAsyncResult result);

            /// <summary>
            /// Filters collaboration sessions by project id. GetCollaborationSessionBySessionId and
            /// GetCollaborationSessions return the same entity type under other filters.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetCollaborationSessionByProjectId(int projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the project's CollaborationSession entities as a QueryResult. The collection
            /// shape allows zero, one or several sessions.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.CollaborationSession> EndGetCollaborationSessionByProjectId(IAsyncResult result);

            /// <summary>
            /// Takes an Int32 session id. Under WebGet, the parameter name sessionID becomes the
            /// query-string key, so its spelling has to match on both ends.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionBySessionId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionBySessionIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionBySessionIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetCollaborationSessionBySessionId(Int32 sessionID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Still returns a QueryResult even though the lookup is by a single id. Callers take
            /// the first entity and must handle an empty result.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.CollaborationSession> EndGetCollaborationSessionBySessionId(IAsyncResult result);

            /// <summary>
            /// Takes no filter and fetches the whole CollaborationSession set the server exposes.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetCollaborationSessions(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of all CollaborationSession entities returned for the
            /// unfiltered request.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.CollaborationSession> EndGetCollaborationSessions(IAsyncResult result);

            /// <summary>
            /// Takes a nullable DateTime, so null is a valid argument. The server receives it as an
            /// absent date, not as a default DateTime value.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetExpirationTime", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetExpirationTimeResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetExpirationTimeDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetExpirationTime(global::System.Nullable<global::System.DateTime> expirationDate, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a nullable TimeSpan. Callers must check HasValue before reading Value,
            /// because a null reply is allowed and reading Value on null throws
            /// InvalidOperationException.
            /// </summary>
            global::System.Nullable<global::System.TimeSpan> EndGetExpirationTime(IAsyncResult result);

            /// <summary>
            /// The lookup key is the parameter fTpSettingID. Under WebGet, that exact name,
            /// including its capitalization, is what appears in the query string.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByFTPSettingID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByFTPSettingIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByFTPSettingIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetFTPSettingByFTPSettingID(int fTpSettingID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns FTPSetting entities as a QueryResult, even though the lookup is by a single
            /// id, so callers must handle an empty result.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.FTPSetting> EndGetFTPSettingByFTPSettingID(IAsyncResult result);

            /// <summary>
            /// Selects FTP settings by project id. SaveFtpSettings writes settings through an
            /// FtpSettingsDTO, so reading and writing them use different types.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetFTPSettingByProjectID(int projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the project's FTPSetting entities in a QueryResult. An edited value sent
            /// back through SaveFtpSettings goes as an FtpSettingsDTO, not as one of these
            /// entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.FTPSetting> EndGetFTPSettingByProjectID(IAsyncResult result);

            /// <summary>
            /// Takes no arguments and returns every FTPSetting entity the server sends.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettings", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetFTPSettings(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of FTPSetting entities; its size is set by the
            /// server.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.FTPSetting> EndGetFTPSettings(IAsyncResult result);

            /// <summary>
            /// Filters FuturePlan entities by the user's Guid, which is sent as a GET query
            /// parameter.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFuturePlanByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFuturePlanByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFuturePlanByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetFuturePlanByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of the user's FuturePlan entities; it may hold zero or more.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.FuturePlan> EndGetFuturePlanByUserID(IAsyncResult result);

            /// <summary>
            /// The unfiltered counterpart of GetFuturePlanByUserID; it takes no arguments.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFuturePlans", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFuturePlansResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFuturePlansDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetFuturePlans(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult holding the full FuturePlan set the server returns.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.FuturePlan> EndGetFuturePlans(IAsyncResult result);

            /// <summary>
            /// Looks up one invoice by Guid. Invoice ids here are Guids while account ids are ints,
            /// so the two kinds of key cannot be mixed up without a compile error.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetInvoiceDataById", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetInvoiceDataByIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetInvoiceDataByIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetInvoiceDataById(global::System.Guid invoiceId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single InvoiceDTO. The reference return type makes a null reply
            /// representable, so callers should check for it.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.InvoiceDTO EndGetInvoiceDataById(IAsyncResult result);

            /// <summary>
            /// Takes the account's int id and asks for the latest transaction status on that
            /// account.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetLastPayPalTransactionStatus", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetLastPayPalTransactionStatusResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetLastPayPalTransactionStatusDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetLastPayPalTransactionStatus(int accountId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// The status is a plain int with no enum behind it. The reply can never be null, and
            /// every number has to be interpreted by convention.
            /// </summary>
            int EndGetLastPayPalTransactionStatus(IAsyncResult result);

            /// <summary>
            /// Fetches meta-tag data for a page named by a string. The operation is not marked
            /// WebGet, so the page name travels in a message body.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetMetaTag", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetMetaTagResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetMetaTagDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetMetaTag(string page, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns one MetaTagDTO for the requested page rather than a collection.
            /// </summary>
            MetaTagDTO EndGetMetaTag(IAsyncResult result);

            /// <summary>
            /// Returns MetaTag entities over GET, while GetMetaTags below returns MetaTagListDTO
            /// objects through a body-based call. The two differ in return type, not just in name.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetMetaTagList", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetMetaTagListResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetMetaTagListDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetMetaTagList(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of MetaTag entities. DeleteMetaTag takes an int id to remove a
            /// single tag.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.MetaTag> EndGetMetaTagList(IAsyncResult result);

            /// <summary>
            /// Takes no arguments, is body-based, and is the DTO counterpart of GetMetaTagList.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetMetaTags", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetMetaTagsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetMetaTagsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetMetaTags(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a sequence of MetaTagListDTO rather than a QueryResult, so no entity wrapper
            /// or total count comes with it.
            /// </summary>
            IEnumerable<MetaTagListDTO> EndGetMetaTags(IAsyncResult result);

            /// <summary>
            /// Takes no parameters and can be called with an HTTP GET.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetModules", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetModulesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetModulesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetModules(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of the Module entities from this namespace; the type name is
            /// written fully qualified.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Module> EndGetModules(IAsyncResult result);

            /// <summary>
            /// Sends a QueryObject together with the current templateId, so the request carries
            /// both filter criteria and a starting point. GetPrevTemplateId has the same arguments.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetNextTemplateId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetNextTemplateIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetNextTemplateIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetNextTemplateId(TeldeRex.RIA.Services.Web.Data.QueryObject queryObject, int templateId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a nullable int. A null reply carries no id, so callers must test HasValue
            /// before using the result to navigate.
            /// </summary>
            global::System.Nullable<int> EndGetNextTemplateId(IAsyncResult result);

            /// <summary>
            /// Searches OldUser entities by user name; the name is sent as a GET query parameter.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetOldUserByUserName", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetOldUserByUserNameResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetOldUserByUserNameDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetOldUserByUserName(string userName, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of OldUser entities for the name. It is collection-shaped, so
            /// none or several may come back.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.OldUser> EndGetOldUserByUserName(IAsyncResult result);

            /// <summary>
            /// Takes no arguments and returns the unfiltered OldUser set.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetOldUsers", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetOldUsersResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetOldUsersDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetOldUsers(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult over every OldUser entity the server sends back.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.OldUser> EndGetOldUsers(IAsyncResult result);

            /// <summary>
            /// Filters OldUser entities by an email string. GetOldUserByUserName uses a different
            /// key on the same entity type.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetOldUsersByUserEmail", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetOldUsersByUserEmailResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetOldUsersByUserEmailDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetOldUsersByUserEmail(string userEmail, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of OldUser entities matched by email; an empty result is
            /// possible.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.OldUser> EndGetOldUsersByUserEmail(IAsyncResult result);

            /// <summary>
            /// Filters OldUser entities by Guid, which is sent as text in the query string.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetOldUsersByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetOldUsersByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetOldUsersByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetOldUsersByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of OldUser entities for that Guid.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.OldUser> EndGetOldUsersByUserID(IAsyncResult result);

            /// <summary>
            /// Filters PaymentTransaction entities by the user's Guid.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPaymentTransactionByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPaymentTransactionByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPaymentTransactionByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPaymentTransactionByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of PaymentTransaction. One user can match several entities,
            /// which is why the reply is collection-shaped.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PaymentTransaction> EndGetPaymentTransactionByUserID(IAsyncResult result);

            /// <summary>
            /// Takes no arguments and returns the unfiltered PaymentTransaction set.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPaymentTransactions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPaymentTransactionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPaymentTransactionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPaymentTransactions(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of PaymentTransaction; no filter is sent with the request.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PaymentTransaction> EndGetPaymentTransactions(IAsyncResult result);

            /// <summary>
            /// A GET query with no arguments. Its entity type is separate from PaymentTransaction,
            /// so the two transaction sets are fetched by separate calls.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPayPalTransactions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPayPalTransactionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPayPalTransactionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPayPalTransactions(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of these transaction entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PayPalTransaction> EndGetPayPalTransactions(IAsyncResult result);

            /// <summary>
            /// Mirrors GetNextTemplateId: the same QueryObject and templateId arguments and the
            /// same nullable int reply, but routed by its own Action.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPrevTemplateId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPrevTemplateIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPrevTemplateIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPrevTemplateId(TeldeRex.RIA.Services.Web.Data.QueryObject queryObject, int templateId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// A null reply means no previous id came back, so callers check HasValue before using
            /// the value.
            /// </summary>
            global::System.Nullable<int> EndGetPrevTemplateId(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over PricingFeature entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingFeature", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingFeature(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of PricingFeature.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingFeature> EndGetPricingFeature(IAsyncResult result);

            /// <summary>
            /// Narrows PricingFeature entities by an int plan id. GetPricingPeriodByPricingPlanID
            /// and GetPricingPlanFeatureByPricingPlanId take the same kind of key.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureByPricingPlanId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureByPricingPlanIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureByPricingPlanIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingFeatureByPricingPlanId(int pricingPlanID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of PricingFeature entities for the plan.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingFeature> EndGetPricingFeatureByPricingPlanId(IAsyncResult result);

            /// <summary>
            /// Body-based and takes no parameters. It returns one DTO instead of the separate
            /// entity queries around it.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingInfo", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingInfoResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingInfoDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingInfo(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single PricingDTO. Unlike the QueryResult operations, no entity collection
            /// or count comes with it.
            /// </summary>
            PricingDTO EndGetPricingInfo(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over PricingPeriod entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPeriod", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPeriodResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPeriodDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingPeriod(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of PricingPeriod.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingPeriod> EndGetPricingPeriod(IAsyncResult result);

            /// <summary>
            /// Filters pricing periods by plan id. The parameter name pricingPlanID is the GET key
            /// and must match on both ends.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPeriodByPricingPlanID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPeriodByPricingPlanIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPeriodByPricingPlanIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingPeriodByPricingPlanID(int pricingPlanID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of PricingPeriod entities for the plan.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingPeriod> EndGetPricingPeriodByPricingPlanID(IAsyncResult result);

            /// <summary>
            /// Resolves PricingPlan entities from a user Guid. SetPricingPlan further down assigns
            /// a plan to a user by Guid and int plan id.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingPlanByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of PricingPlan. It is collection-shaped, so callers also
            /// handle zero entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingPlan> EndGetPricingPlanByUserID(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over PricingPlanFeature, a type distinct from
            /// PricingFeature.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeature", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingPlanFeature(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of PricingPlanFeature.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingPlanFeature> EndGetPricingPlanFeature(IAsyncResult result);

            /// <summary>
            /// Filters PricingPlanFeature entities by an int plan id.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureByPricingPlanId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureByPricingPlanIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureByPricingPlanIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingPlanFeatureByPricingPlanId(int pricingPlanID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of PricingPlanFeature entities for the plan.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingPlanFeature> EndGetPricingPlanFeatureByPricingPlanId(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over PricingPlan entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlans", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPlansResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlansDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPricingPlans(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of all PricingPlan entities the server sends.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.PricingPlan> EndGetPricingPlans(IAsyncResult result);

            /// <summary>
            /// A body-based call by project id that returns a DTO. GetProjectByProjectID below is a
            /// GET query that returns Project entities for the same kind of id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetProject(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single ProjectItemDTO; the reference return type makes a null reply
            /// representable.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO EndGetProject(IAsyncResult result);

            /// <summary>
            /// A GET query by int projectID over Project entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetProjectByProjectID(int projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Project entities for the id, so callers handle an empty
            /// result.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Project> EndGetProjectByProjectID(IAsyncResult result);

            /// <summary>
            /// Returns project data rather than the ProjectItemDTO summary. GetPublicProjectData
            /// and HasChanges reply with the same ProjectDataDTO type.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectData", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectDataResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectDataDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetProjectData(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the ProjectDataDTO for the given project id.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectDataDTO EndGetProjectData(IAsyncResult result);

            /// <summary>
            /// Here WebGet comes after FaultContract rather than before OperationContract. The
            /// order of attributes has no effect in C#, so GetProjects behaves like the other GET
            /// queries.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjects", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            IAsyncResult BeginGetProjects(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of Project entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Project> EndGetProjects(IAsyncResult result);

            /// <summary>
            /// Takes a user Guid. GetTeamsProjectsByUser takes the same argument and returns the
            /// same DTO sequence type, so only the operation name selects between them.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetProjectsByUser(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a sequence of ProjectItemDTO rather than a QueryResult, so no total count
            /// comes with it.
            /// </summary>
            IEnumerable<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> EndGetProjectsByUser(IAsyncResult result);

            /// <summary>
            /// Takes a string link instead of a project id, so the request contains no project id
            /// and no user identity argument.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPublicProjectData", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPublicProjectDataResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPublicProjectDataDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetPublicProjectData(string link, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the ProjectDataDTO resolved from the link string; the reference type allows
            /// a null reply.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectDataDTO EndGetPublicProjectData(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over Role entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetRoles", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetRolesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetRolesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetRoles(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Role. The role values passed to ChangeRole and
            /// AddUserToTeamByEmail are plain ints, not these entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Role> EndGetRoles(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over Subscription entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetSubscriptions(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of Subscription.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Subscription> EndGetSubscriptions(IAsyncResult result);

            /// <summary>
            /// Body-based, and returns one SubscriptionDTO. GetSubscriptionsByProjectID, a GET
            /// query with the same kind of argument, returns Subscription entities instead; the two
            /// names differ only by their suffix, so choose by return type.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetSubscriptionsByProject(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single SubscriptionDTO for the project.
            /// </summary>
            SubscriptionDTO EndGetSubscriptionsByProject(IAsyncResult result);

            /// <summary>
            /// A GET query by int projectID over Subscription entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetSubscriptionsByProjectID(int projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Subscription entities for the project.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Subscription> EndGetSubscriptionsByProjectID(IAsyncResult result);

            /// <summary>
            /// Takes a user Guid and returns one UserSubscriptionDTO. GetUserSubscriptions returns
            /// UserSubscription entities and takes no user argument.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetSubscriptionsByUser(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single UserSubscriptionDTO; a null reply is representable.
            /// </summary>
            UserSubscriptionDTO EndGetSubscriptionsByUser(IAsyncResult result);

            /// <summary>
            /// Keyed by project id and declared to return CollaborationSession entities, the same
            /// type the collaboration-session queries return.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubversionsByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubversionsByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubversionsByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetSubversionsByProjectId(int projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of CollaborationSession entities for the project, the same
            /// shape and argument as GetCollaborationSessionByProjectId.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.CollaborationSession> EndGetSubversionsByProjectId(IAsyncResult result);

            /// <summary>
            /// Filters Team entities by project id.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeamByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTeamByProjectID(int projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Team entities for that project.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Team> EndGetTeamByProjectID(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over Team entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeams", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTeams(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of Team.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Team> EndGetTeams(IAsyncResult result);

            /// <summary>
            /// Has the same signature shape as GetProjectsByUser but its own Action, so the server
            /// tells the two apart by Action alone.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeamsProjectsByUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamsProjectsByUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamsProjectsByUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTeamsProjectsByUser(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a sequence of ProjectItemDTO for the user Guid.
            /// </summary>
            IEnumerable<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> EndGetTeamsProjectsByUser(IAsyncResult result);

            /// <summary>
            /// Returns User entities, not Team entities, for an Int32 project id.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeamUserByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamUserByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamUserByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTeamUserByProjectId(Int32 projectID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of User entities for the project.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.User> EndGetTeamUserByProjectId(IAsyncResult result);

            /// <summary>
            /// Adds a PreviewImageSize enum argument. Data-contract serialization writes enum
            /// values by member name, so a value with no named member cannot be serialized into the
            /// request.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateById", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateById(int id, PreviewImageSize size, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a TemplateItemDTO, the same type that GetTemplateList and
            /// GetTemplateListByCondition return in sequences.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.TemplateItemDTO EndGetTemplateById(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over TemplateCategory entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategories", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoriesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoriesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateCategories(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of TemplateCategory entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.TemplateCategory> EndGetTemplateCategories(IAsyncResult result);

            /// <summary>
            /// Takes a nullable int, so null is a legal argument and reaches the server as absent
            /// rather than as zero.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoryById", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoryByIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoryByIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateCategoryById(global::System.Nullable<int> categoryId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a string for the category rather than an entity; a null reply is
            /// representable.
            /// </summary>
            string EndGetTemplateCategoryById(IAsyncResult result);

            /// <summary>
            /// Fetches template data by templateId. GetTemplateImage is a separate operation, so
            /// data and image come from separate requests.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateData", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateDataResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateDataDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateData(int templateId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a TemplateDataDTO. This type is referenced from the base namespace rather
            /// than the DTO namespace that most other DTOs here use.
            /// </summary>
            TeldeRex.RIA.Services.Web.TemplateDataDTO EndGetTemplateData(IAsyncResult result);

            /// <summary>
            /// Takes the template id and a PreviewImageSize, the same enum that GetTemplateById
            /// uses.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateImage", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateImageResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateImageDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateImage(int templateId, PreviewImageSize size, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the TemplateImageDTO for the requested size.
            /// </summary>
            TeldeRex.RIA.Services.Web.TemplateImageDTO EndGetTemplateImage(IAsyncResult result);

            /// <summary>
            /// Takes no parameters and is body-based, with no filter of any kind.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateList", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateListResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateListDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateList(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered sequence of TemplateItemDTO.
            /// </summary>
            IEnumerable<TeldeRex.RIA.Services.Web.DTO.TemplateItemDTO> EndGetTemplateList(IAsyncResult result);

            /// <summary>
            /// Filters templates through a QueryObject. GetTemplateListCountByCondition accepts the
            /// same type, so a caller can send identical criteria to both the list and the count
            /// request.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateListByCondition", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateListByConditionResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateListByConditionDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateListByCondition(TeldeRex.RIA.Services.Web.Data.QueryObject queryObject, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the sequence of TemplateItemDTO matching the QueryObject.
            /// </summary>
            IEnumerable<TeldeRex.RIA.Services.Web.DTO.TemplateItemDTO> EndGetTemplateListByCondition(IAsyncResult result);

            /// <summary>
            /// Returns only a count for a QueryObject, with no items.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateListCountByCondition", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateListCountByConditionResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateListCountByConditionDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplateListCountByCondition(TeldeRex.RIA.Services.Web.Data.QueryObject queryObject, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a plain int, so it cannot be null, and zero means no match.
            /// </summary>
            int EndGetTemplateListCountByCondition(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over Template entities, the same type AddTemplate
            /// sends.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplates", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplatesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplatesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplates(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of Template entities.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.Template> EndGetTemplates(IAsyncResult result);

            /// <summary>
            /// Takes no parameters and is body-based. It returns TemplateSiteMapDTO objects rather
            /// than full templates.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplatesIds", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplatesIdsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplatesIdsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemplatesIds(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a sequence of TemplateSiteMapDTO, with no QueryResult wrapper.
            /// </summary>
            IEnumerable<TeldeRex.RIA.Services.Web.TemplateSiteMapDTO> EndGetTemplatesIds(IAsyncResult result);

            /// <summary>
            /// Filters TemporaryUser entities by an email string.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUserByEmail", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUserByEmailResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUserByEmailDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemporaryUserByEmail(string email, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of TemporaryUser entities for the email.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.TemporaryUser> EndGetTemporaryUserByEmail(IAsyncResult result);

            /// <summary>
            /// Filters TemporaryUser entities by Guid.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUserByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUserByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUserByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemporaryUserByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of TemporaryUser entities for the Guid.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.TemporaryUser> EndGetTemporaryUserByUserID(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over TemporaryUser entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUsers", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUsersResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemporaryUsersDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetTemporaryUsers(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of TemporaryUser.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.TemporaryUser> EndGetTemporaryUsers(IAsyncResult result);

            /// <summary>
            /// Takes an int account id and returns a single Account. GetAccountById is a GET query
            /// that returns Account entities in a QueryResult for the same kind of id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserAccount", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserAccountResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserAccountDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetUserAccount(int accountId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single Account entity, not wrapped in a QueryResult; a null reply is
            /// representable.
            /// </summary>
            TeldeRex.RIA.Services.Web.Account EndGetUserAccount(IAsyncResult result);

            /// <summary>
            /// A body-based lookup of one Account by user Guid.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserAccountByUserId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserAccountByUserIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserAccountByUserIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetUserAccountByUserId(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a single Account for the user Guid.
            /// </summary>
            TeldeRex.RIA.Services.Web.Account EndGetUserAccountByUserId(IAsyncResult result);

            /// <summary>
            /// Sends two flags, setActivity and getDetails, along with the login. Both Booleans are
            /// part of every request, so callers must choose each one explicitly.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserByLogin", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserByLoginResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserByLoginDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetUserByLogin(string login, bool setActivity, bool getDetails, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the UserDTO for the login.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.UserDTO EndGetUserByLogin(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over User entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUsers", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUsersResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUsersDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetUsers(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of User.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.User> EndGetUsers(IAsyncResult result);

            /// <summary>
            /// Filters User entities by Guid.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetUsersByUserID(global::System.Guid userID, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a QueryResult of User entities for the Guid.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.User> EndGetUsersByUserID(IAsyncResult result);

            /// <summary>
            /// A GET query with no parameters over UserSubscription entities.
            /// </summary>
            [WebGet()]
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginGetUserSubscriptions(AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns an unfiltered QueryResult of UserSubscription.
            /// </summary>
            QueryResult<TeldeRex.RIA.Services.Web.UserSubscription> EndGetUserSubscriptions(IAsyncResult result);

            /// <summary>
            /// Takes a project id and is declared to reply with a ProjectDataDTO, not a Boolean.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/HasChanges", ReplyAction = "http://tempuri.org/TeldeRexDomainService/HasChangesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/HasChangesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginHasChanges(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the ProjectDataDTO reply; callers read the result from the DTO's members.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectDataDTO EndHasChanges(IAsyncResult result);

            /// <summary>
            /// Names the membership by user Guid and project id together, and both are sent.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/RemoveTeamUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/RemoveTeamUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/RemoveTeamUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginRemoveTeamUser(global::System.Guid userId, int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean outcome of the removal.
            /// </summary>
            Boolean EndRemoveTeamUser(IAsyncResult result);

            /// <summary>
            /// Sends the project id and the new name string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/RenameProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/RenameProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/RenameProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginRenameProject(int projectId, string name, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean outcome of the rename.
            /// </summary>
            Boolean EndRenameProject(IAsyncResult result);

            /// <summary>
            /// Takes only an email string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/RestoreUserPassword", ReplyAction = "http://tempuri.org/TeldeRexDomainService/RestoreUserPasswordResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/RestoreUserPasswordDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginRestoreUserPassword(string userEmail, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the restore request.
            /// </summary>
            Boolean EndRestoreUserPassword(IAsyncResult result);

            /// <summary>
            /// Takes only the project id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/Retain", ReplyAction = "http://tempuri.org/TeldeRexDomainService/RetainResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/RetainDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginRetain(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of Retain.
            /// </summary>
            Boolean EndRetain(IAsyncResult result);

            /// <summary>
            /// Writes an FtpSettingsDTO for the given project id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SaveFtpSettings", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SaveFtpSettingsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SaveFtpSettingsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSaveFtpSettings(int projectId, FtpSettingsDTO ftpSettings, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of saving the settings.
            /// </summary>
            Boolean EndSaveFtpSettings(IAsyncResult result);

            /// <summary>
            /// Sends a whole InvoiceDTO, the same type that GetInvoiceDataById and
            /// GetAllInvoiceDataForAccount return.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SaveInvoiceHistory", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SaveInvoiceHistoryResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SaveInvoiceHistoryDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSaveInvoiceHistory(InvoiceDTO invoiceDTO, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the save.
            /// </summary>
            Boolean EndSaveInvoiceHistory(IAsyncResult result);

            /// <summary>
            /// Sends a UserDTO, the same type that several user operations here return.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SaveUserChanges", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SaveUserChangesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SaveUserChangesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSaveUserChanges(UserDTO userDTO, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of saving the user changes.
            /// </summary>
            Boolean EndSaveUserChanges(IAsyncResult result);

            /// <summary>
            /// Addressed by user Guid alone.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SendConfirmationEmail", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SendConfirmationEmailResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SendConfirmationEmailDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSendConfirmationEmail(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of the request.
            /// </summary>
            Boolean EndSendConfirmationEmail(IAsyncResult result);

            /// <summary>
            /// Sends a PaidUserInfoDTO for an int account id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SetAccountPaymentInfo", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SetAccountPaymentInfoResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SetAccountPaymentInfoDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSetAccountPaymentInfo(int accountId, PaidUserInfoDTO info, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void; calling it is how completion and faults are observed.
            /// </summary>
            void EndSetAccountPaymentInfo(IAsyncResult result);

            /// <summary>
            /// Takes an account id and a single isSubscribed flag, a flag name that CreateNewUser
            /// also uses.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SetAccountSubscription", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SetAccountSubscriptionResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SetAccountSubscriptionDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSetAccountSubscription(int accountId, bool isSubscribed, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void; errors surface only as an exception thrown from this call.
            /// </summary>
            void EndSetAccountSubscription(IAsyncResult result);

            /// <summary>
            /// Links a user Guid to an int pricing plan id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SetPricingPlan", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SetPricingPlanResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SetPricingPlanDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSetPricingPlan(global::System.Guid userId, int pricingPlanId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of setting the plan.
            /// </summary>
            Boolean EndSetPricingPlan(IAsyncResult result);

            /// <summary>
            /// Takes a project id and replies with a string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/Share", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ShareResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ShareDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginShare(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the string reply; a null reply is representable.
            /// </summary>
            string EndShare(IAsyncResult result);

            /// <summary>
            /// Sends a username, a comment, a receiver list and a project id. The list is
            /// serialized into the message, so a lazily evaluated IEnumerable is enumerated when
            /// the request is built, not later.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ShareMockup", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ShareMockupResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ShareMockupDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginShareMockup(string username, string userComment, IEnumerable<string> receiverList, int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the string reply for ShareMockup.
            /// </summary>
            string EndShareMockup(IAsyncResult result);

            /// <summary>
            /// Takes the same arguments as ShareMockup except that raw byte[] projectData replaces
            /// the project id, so the message grows with the data.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ShareMockupData", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ShareMockupDataResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ShareMockupDataDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginShareMockupData(string username, string userComment, IEnumerable<string> receiverList, byte[] projectData, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the string reply for ShareMockupData.
            /// </summary>
            string EndShareMockupData(IAsyncResult result);

            /// <summary>
            /// Takes a user Guid and a name string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/StartTrial", ReplyAction = "http://tempuri.org/TeldeRexDomainService/StartTrialResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/StartTrialDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginStartTrial(global::System.Guid userId, string name, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of StartTrial.
            /// </summary>
            Boolean EndStartTrial(IAsyncResult result);

            /// <summary>
            /// Takes only a project id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/UnzipArchive", ReplyAction = "http://tempuri.org/TeldeRexDomainService/UnzipArchiveResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/UnzipArchiveDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginUnzipArchive(int projectId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean result of UnzipArchive.
            /// </summary>
            Boolean EndUnzipArchive(IAsyncResult result);

            /// <summary>
            /// Sends an account id, a trackId string and an int status for a transaction update; no
            /// enum constrains the status value.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/UpdatePayPalTransaction", ReplyAction = "http://tempuri.org/TeldeRexDomainService/UpdatePayPalTransactionResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/UpdatePayPalTransactionDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginUpdatePayPalTransaction(int accountId, string trackId, int status, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void; the outcome is seen only through completion or an exception.
            /// </summary>
            void EndUpdatePayPalTransaction(IAsyncResult result);

            /// <summary>
            /// Sends new content bytes together with a comment string for the project id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/UpdateProjectData", ReplyAction = "http://tempuri.org/TeldeRexDomainService/UpdateProjectDataResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/UpdateProjectDataDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginUpdateProjectData(int projectId, byte[] data, string comment, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the ProjectItemDTO after the update.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO EndUpdateProjectData(IAsyncResult result);

            /// <summary>
            /// Sends image bytes and a file name for a project id; the message size grows with the
            /// image.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/UploadImageToProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/UploadImageToProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/UploadImageToProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginUploadImageToProject(int projectId, string fileName, byte[] image, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the string reply for the uploaded project image.
            /// </summary>
            string EndUploadImageToProject(IAsyncResult result);

            /// <summary>
            /// The user-scoped counterpart of UploadImageToProject, keyed by Guid instead of
            /// project id.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/UploadImageToUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/UploadImageToUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/UploadImageToUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginUploadImageToUser(global::System.Guid userId, string fileName, byte[] image, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the string reply for the uploaded user image.
            /// </summary>
            string EndUploadImageToUser(IAsyncResult result);

            /// <summary>
            /// Takes only a user Guid and returns a Boolean, the same shape as ValidateProjectCount
            /// and ValidateReviewersCount.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValidateEditorsCount", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValidateEditorsCountResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValidateEditorsCountDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValidateEditorsCount(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean from the editors-count check.
            /// </summary>
            Boolean EndValidateEditorsCount(IAsyncResult result);

            /// <summary>
            /// Has the same signature shape as ValidateEditorsCount, with its own Action.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValidateProjectCount", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValidateProjectCountResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValidateProjectCountDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValidateProjectCount(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean from the project-count check.
            /// </summary>
            Boolean EndValidateProjectCount(IAsyncResult result);

            /// <summary>
            /// Takes an ownerId Guid and replies with a PaymentValidationResult enum value.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValidateProjectToLoad", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValidateProjectToLoadResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValidateProjectToLoadDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValidateProjectToLoad(global::System.Guid ownerId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// The enum reply is deserialized by member name, so a value that the client enum does
            /// not define fails deserialization.
            /// </summary>
            TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult EndValidateProjectToLoad(IAsyncResult result);

            /// <summary>
            /// Has the same shape as the other count checks: a user Guid in, a Boolean out.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValidateReviewersCount", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValidateReviewersCountResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValidateReviewersCountDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValidateReviewersCount(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the Boolean from the reviewers-count check.
            /// </summary>
            Boolean EndValidateReviewersCount(IAsyncResult result);

            /// <summary>
            /// Has the same reply type as ValidateProjectToLoad but takes a userId parameter.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValidateUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValidateUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValidateUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValidateUser(global::System.Guid userId, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a PaymentValidationResult enum value.
            /// </summary>
            TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult EndValidateUser(IAsyncResult result);

            /// <summary>
            /// Sends a name and email pair and replies with a string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValidateUserDataForSignUp", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValidateUserDataForSignUpResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValidateUserDataForSignUpDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValidateUserDataForSignUp(string userName, string userEmail, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns the string reply; a null reply is representable.
            /// </summary>
            string EndValidateUserDataForSignUp(IAsyncResult result);

            /// <summary>
            /// Takes a code string and returns a UserDTO.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/ValifateSocialUser", ReplyAction = "http://tempuri.org/TeldeRexDomainService/ValifateSocialUserResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/ValifateSocialUserDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginValifateSocialUser(string code, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a UserDTO, the same type that CreateNewUser and GetUserByLogin return.
            /// </summary>
            TeldeRex.RIA.Services.Web.DTO.UserDTO EndValifateSocialUser(IAsyncResult result);

            /// <summary>
            /// Sends two strings, logSource and logName.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/WindowsServiceStartCheck", ReplyAction = "http://tempuri.org/TeldeRexDomainService/WindowsServiceStartCheckResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/WindowsServiceStartCheckDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginWindowsServiceStartCheck(string logSource, string logName, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void; call it to observe completion or a fault.
            /// </summary>
            void EndWindowsServiceStartCheck(IAsyncResult result);

            /// <summary>
            /// Sends a user Guid with a notificationType string.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/WriteLogNotification", ReplyAction = "http://tempuri.org/TeldeRexDomainService/WriteLogNotificationResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/WriteLogNotificationDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginWriteLogNotification(global::System.Guid userId, string notificationType, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns void; exceptions are the only failure signal.
            /// </summary>
            void EndWriteLogNotification(IAsyncResult result);

            /// <summary>
            /// Carries the batched entity changes as ChangeSetEntry records in one request, so
            /// several edits travel together rather than as separate calls.
            /// </summary>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SubmitChanges", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SubmitChangesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SubmitChangesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            /// <summary>
            /// Returns a ChangeSetEntry sequence, the channel through which the server's per-entry
            /// results come back for the entries that were submitted.
            /// </summary>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(IAsyncResult result);
        }
    }
}
