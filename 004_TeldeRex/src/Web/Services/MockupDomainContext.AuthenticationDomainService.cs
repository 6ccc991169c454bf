namespace TeldeRex.Web.Services
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.ServiceModel.Web;
    
    
    /// <summary>
    /// Provides the client proxy for <see cref="TeldeRex.Web.Services.AuthenticationDomainService"/>.
    /// </summary>
    public sealed partial class AuthenticationDomainContext : AuthenticationDomainContextBase
    {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AuthenticationDomainContext"/> class.
        /// </summary>
        public AuthenticationDomainContext(DomainClient domainClient) : 
                base(domainClient)
        {
            this.OnCreated();
        }
        
        /// <summary>
        /// Gets the set of <see cref="ProjectUser"/> entities that have been loaded into this <see cref="AuthenticationDomainContext"/>.
        /// </summary>
        public EntitySet<ProjectUser> ProjectUsers
        {
            get
            {
                return this.EntityContainer.GetEntitySet<ProjectUser>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> for the <see cref="TeldeRex.Web.ProjectUser"/> entity that can be loaded with the GetUser operation.
        /// </summary>
        /// <returns>A new <see cref="EntityQuery{T}"/> instance that can be extended with LINQ operations or executed.</returns>
        public EntityQuery<ProjectUser> GetUserQuery()
        {
            // The method is checked before the query is built, so invalid input throws here rather
            // than on the server.
            this.ValidateMethod("GetUserQuery", null);
            // GetUser has no side effects, which fits its WebGet contract; the query is not
            // composable, so LINQ clauses cannot be added to it.
            return base.CreateQuery<ProjectUser>("GetUser", null, false, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> for the <see cref="TeldeRex.Web.ProjectUser"/> entity that can be loaded with the Login operation.
        /// </summary>
        /// <returns>A new <see cref="EntityQuery{T}"/> instance that can be extended with LINQ operations or executed.</returns>
        public EntityQuery<ProjectUser> LoginQuery(string userName, string password, bool isPersistent, string customData)
        {
            // The keys must match the parameter names of the server Login operation exactly, since
            // they are passed by name.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            parameters.Add("isPersistent", isPersistent);
            parameters.Add("customData", customData);
            // Validation sees the same dictionary that is sent, so its names and values must
            // already be final here.
            this.ValidateMethod("LoginQuery", parameters);
            // Login is marked as having side effects, since it changes the sign-in state on the
            // server; its contract carries no WebGet.
            return base.CreateQuery<ProjectUser>("Login", parameters, true, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{T}"/> for the <see cref="TeldeRex.Web.ProjectUser"/> entity that can be loaded with the Logout operation.
        /// </summary>
        /// <returns>A new <see cref="EntityQuery{T}"/> instance that can be extended with LINQ operations or executed.</returns>
        public EntityQuery<ProjectUser> LogoutQuery()
        {
            this.ValidateMethod("LogoutQuery", null);
            // Logout has side effects like Login, because it ends the server session, and it is
            // not composable either.
            return base.CreateQuery<ProjectUser>("Logout", null, true, false);
        }
        
        protected override EntityContainer CreateEntityContainer()
        {
            // Each context gets its own container, so entities loaded here are kept apart from
            // other contexts.
            return new AuthenticationDomainContextEntityContainer();
        }
        
        /// <summary>
        /// Entity container of <see cref="AuthenticationDomainContext"/>.
        /// </summary>
        internal sealed class AuthenticationDomainContextEntityContainer : EntityContainer
        {
            
            /// <summary>
            /// Initializes a new instance of the <see cref="AuthenticationDomainContextEntityContainer"/> class.
            /// </summary>
            public AuthenticationDomainContextEntityContainer()
            {
                // Edit lets loaded users be changed and sent back through SubmitChanges; adding or
                // removing them is not allowed.
                this.CreateEntitySet<ProjectUser>(EntitySetOperations.Edit);
            }
        }
        
        /// <summary>
        /// Defines the interface of <see cref="TeldeRex.Web.Services.AuthenticationDomainService"/> operations.
        /// </summary>
        [ServiceContractAttribute(Namespace="http://tempuri.org/")]
        public interface IAuthenticationDomainServiceContract
        {
            
            /// <summary>
            /// Only GetUser carries WebGet; Login, Logout and SubmitChanges use the default verb of
            /// the contract.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationDomainService/GetUser", ReplyAction="http://tempuri.org/AuthenticationDomainService/GetUserResponse")]
            [WebGetAttribute()]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationDomainService/GetUserDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginGetUser(AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// Each End method must get the IAsyncResult from its matching Begin call in the
            /// asynchronous pattern.
            /// </summary>
            QueryResult<ProjectUser> EndGetUser(IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationDomainService/Login", ReplyAction="http://tempuri.org/AuthenticationDomainService/LoginResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationDomainService/LoginDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginLogin(string userName, string password, bool isPersistent, string customData, AsyncCallback callback, object asyncState);
            
            QueryResult<ProjectUser> EndLogin(IAsyncResult result);
            
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationDomainService/Logout", ReplyAction="http://tempuri.org/AuthenticationDomainService/LogoutResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationDomainService/LogoutDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginLogout(AsyncCallback callback, object asyncState);
            
            QueryResult<ProjectUser> EndLogout(IAsyncResult result);
            
            /// <summary>
            /// SubmitChanges sends only the change set entries of edited ProjectUser entities and
            /// gets the processed entries back.
            /// </summary>
            [OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/AuthenticationDomainService/SubmitChanges", ReplyAction="http://tempuri.org/AuthenticationDomainService/SubmitChangesResponse")]
            [FaultContractAttribute(typeof(DomainServiceFault), Action="http://tempuri.org/AuthenticationDomainService/SubmitChangesDomainServiceFault", Name="DomainServiceFault", Namespace="DomainServices")]
            IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);
            
            /// <summary>
            /// The returned entries hold the server result for each submitted entity, including any
            /// errors.
            /// </summary>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(IAsyncResult result);
        }
    }
}
