namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    
    
    /// <summary>
    /// The 'TeldeRexDomainContext' domain context.
    /// </summary>
    public sealed partial class TeldeRexDomainContext : DomainContext {
        
        /// <summary>
        /// Creates a new instance of the TeldeRexDomainContext.
        /// By default the context will use the current host from where the Silverlight
        /// control was loaded to create an instance of the DomainClient.
        /// </summary>
        public TeldeRexDomainContext() : 
                base(new WebDomainClient<TeldeRexDomainContext.ITeldeRexDomainServiceContract>(new Uri("TeldeRex-RIA-Services-Web-TeldeRexDomainService.svc", UriKind.Relative)))
        {
            // OnCreated is a partial hook. If no other part of this class implements it, the call
            // is removed at compile time.
            this.OnCreated();
        }

        /// <summary>
        /// Creates a new instance of the TeldeRexDomainContext.
        /// This overload allows you to pass in a Uri to the service.
        /// </summary>
        public TeldeRexDomainContext(Uri serviceUri) :
                base(new WebDomainClient<TeldeRexDomainContext.ITeldeRexDomainServiceContract>(serviceUri))
        {
            // This overload allows pointing the context at a service address other than the
            // relative default. The Uri is passed straight to WebDomainClient.
            this.OnCreated();
        }

        /// <summary>
        /// Implement this in another part of the partial class to run setup after every
        /// constructor. It takes no arguments and must return void.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Initializes a new instance of the <see cref="TeldeRexDomainContext"/> class.
        /// </summary>
        public TeldeRexDomainContext(DomainClient domainClient) : 
                base(domainClient) {
            // The base constructor has already stored the domain client when this call runs, so
            // anything it does can rely on that. Keep it as the first statement of the body and do
            // not move it in front of the base initialization.
            RuntimeSupport.ModuleInitializer.Initialize();
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Account entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Account> Accounts {
            get {
                // Each getter asks the shared entity container for the set of this type, so
                // repeated reads return the container's set and not a new collection. Entities
                // loaded by any query for this type are merged into it, and pending changes are
                // tracked there until SubmitChanges or RejectChanges.
                return base.EntityContainer.GetEntitySet<Account>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Team entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Team> Teams {
            get {
                return base.EntityContainer.GetEntitySet<Team>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of AnalyticByDate entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<AnalyticByDate> AnalyticByDates {
            get {
                return base.EntityContainer.GetEntitySet<AnalyticByDate>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of CollaborationSession entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<CollaborationSession> CollaborationSessions {
            get {
                return base.EntityContainer.GetEntitySet<CollaborationSession>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of FTPSetting entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<FTPSetting> FTPSettings {
            get {
                return base.EntityContainer.GetEntitySet<FTPSetting>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of FuturePlan entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<FuturePlan> FuturePlans {
            get {
                return base.EntityContainer.GetEntitySet<FuturePlan>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of MetaTag entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<MetaTag> MetaTags {
            get {
                return base.EntityContainer.GetEntitySet<MetaTag>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Module entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Module> Modules {
            get {
                return base.EntityContainer.GetEntitySet<Module>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of OldUser entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<OldUser> OldUsers {
            get {
                return base.EntityContainer.GetEntitySet<OldUser>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of PaymentTransaction entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<PaymentTransaction> PaymentTransactions {
            get {
                return base.EntityContainer.GetEntitySet<PaymentTransaction>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of PayPalTransaction entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<PayPalTransaction> PayPalTransactions {
            get {
                return base.EntityContainer.GetEntitySet<PayPalTransaction>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of PricingFeature entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<PricingFeature> PricingFeatures {
            get {
                return base.EntityContainer.GetEntitySet<PricingFeature>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of PricingPeriod entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<PricingPeriod> PricingPeriods {
            get {
                return base.EntityContainer.GetEntitySet<PricingPeriod>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of PricingPlan entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<PricingPlan> PricingPlans {
            get {
                return base.EntityContainer.GetEntitySet<PricingPlan>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of PricingPlanFeature entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<PricingPlanFeature> PricingPlanFeatures {
            get {
                return base.EntityContainer.GetEntitySet<PricingPlanFeature>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Project entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Project> Projects {
            get {
                return base.EntityContainer.GetEntitySet<Project>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Role entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Role> Roles {
            get {
                return base.EntityContainer.GetEntitySet<Role>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Subscription entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Subscription> Subscriptions {
            get {
                return base.EntityContainer.GetEntitySet<Subscription>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of User entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<User> Users {
            get {
                return base.EntityContainer.GetEntitySet<User>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of TemplateCategory entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<TemplateCategory> TemplateCategories {
            get {
                return base.EntityContainer.GetEntitySet<TemplateCategory>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of Template entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<Template> Templates {
            get {
                return base.EntityContainer.GetEntitySet<Template>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of TemporaryUser entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<TemporaryUser> TemporaryUsers {
            get {
                return base.EntityContainer.GetEntitySet<TemporaryUser>();
            }
        }
        
        /// <summary>
        /// Gets the <see cref="EntitySet{TEntity}"/> of UserSubscription entities that can be queried using
        /// the <see cref="DomainContext"/>.
        /// </summary>
        public EntitySet<UserSubscription> UserSubscriptions {
            get {
                return base.EntityContainer.GetEntitySet<UserSubscription>();
            }
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAccountById'.
        /// </summary>
        public EntityQuery<Account> GetAccountByIdQuery(int accountId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The dictionary key must match the parameter name of the server operation exactly,
            // because the server binds arguments by name. With a wrong key the argument is not
            // bound and the call fails on the server, not here. The id is added as given: zero or
            // a negative value is neither checked nor rejected.
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4448), accountId);
            // Validation runs before the query is built, so a parameter that breaks a validation
            // rule on the operation throws on the caller's thread and no request is ever created.
            // The same dictionary is passed on afterwards, so anything added after this call is
            // never validated.
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4470), parameters);
            // The third argument false marks the query as free of side effects, so it may be sent
            // as a read request. The fourth argument false makes the query non-composable: adding
            // Where, OrderBy, Skip or Take on the client is rejected instead of being sent to the
            // server. Keep both flags in step with the server operation, because changing them
            // here alone does not change what the server accepts.
            return base.CreateQuery<Account>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4512), parameters, false, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAccountByProjectId'.
        /// </summary>
        public EntityQuery<Account> GetAccountByProjectIdQuery(int projectId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4544), projectId);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4566), parameters);
            // This query is composable, unlike GetAccountByIdQuery. The caller may add sorting,
            // filtering or paging, and those operators are sent along with the project id so the
            // server applies them.
            return base.CreateQuery<Account>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4622), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAccountByProjectIdList'.
        /// </summary>
        public EntityQuery<Account> GetAccountByProjectIdListQuery(IEnumerable<int> projectIdList) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The sequence is stored in the dictionary by reference, as is. An empty sequence or
            // null is not rejected here, so it reaches validation and the server as it is.
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4668), projectIdList);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4698), parameters);
            // This is composable like the other list queries, so paging added by the caller is
            // applied on the server after the project id filter.
            return base.CreateQuery<Account>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4762), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAccountByUserID'.
        /// </summary>
        public EntityQuery<Account> GetAccountByUserIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // A Guid cannot be null, but Guid.Empty is not filtered out here and is sent like any
            // other id.
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4816), userID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4832), parameters);
            return base.CreateQuery<Account>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4882), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAccounts'.
        /// </summary>
        public EntityQuery<Account> GetAccountsQuery() {
            // Operations with no arguments are validated with null instead of an empty dictionary,
            // and the same null is passed to CreateQuery below. Keep the two consistent if an
            // argument is ever added.
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4922), null);
            // This query is composable and has no arguments, so it is the usual base for
            // client-side filters and paging on accounts. Without a Take, it asks for every
            // account the server operation returns.
            return base.CreateQuery<Account>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4958), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAllTeamsByUserID'.
        /// </summary>
        public EntityQuery<Team> GetAllTeamsByUserIDQuery(System.Guid userId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key is the same name used for the other user id queries, but the argument is
            // still bound separately for each operation. Each query method builds its own
            // dictionary, so adding to one never changes another.
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(4984), userId);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5000), parameters);
            // The results are merged into the Teams set. Teams loaded by earlier queries stay
            // there unless the caller clears the set or picks a load behavior that replaces them.
            return base.CreateQuery<Team>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5052), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetAnalyticByDates'.
        /// </summary>
        public EntityQuery<AnalyticByDate> GetAnalyticByDatesQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5094), null);
            return base.CreateQuery<AnalyticByDate>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5144), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetCollaborationSessionByProjectId'.
        /// </summary>
        public EntityQuery<CollaborationSession> GetCollaborationSessionByProjectIdQuery(int projectID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The parameter name differs in case from the other project id methods, but only the
            // dictionary key decides the binding on the server, not the C# parameter name.
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5184), projectID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5206), parameters);
            return base.CreateQuery<CollaborationSession>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5288), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetCollaborationSessionBySessionId'.
        /// </summary>
        public EntityQuery<CollaborationSession> GetCollaborationSessionBySessionIdQuery(int sessionID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5360), sessionID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5382), parameters);
            // Both collaboration session queries fill the same entity set. A session returned by
            // one query and then the other is merged into one instance by its key, not duplicated.
            return base.CreateQuery<CollaborationSession>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5464), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetCollaborationSessions'.
        /// </summary>
        public EntityQuery<CollaborationSession> GetCollaborationSessionsQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5536), null);
            return base.CreateQuery<CollaborationSession>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5598), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetFTPSettingByFTPSettingID'.
        /// </summary>
        public EntityQuery<FTPSetting> GetFTPSettingByFTPSettingIDQuery(int fTpSettingID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5650), fTpSettingID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5678), parameters);
            // Validation and query creation use different operation strings, as in every method
            // here. Changing one without the other breaks the pairing between the validated
            // operation and the one actually queried.
            return base.CreateQuery<FTPSetting>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5746), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetFTPSettingByProjectID'.
        /// </summary>
        public EntityQuery<FTPSetting> GetFTPSettingByProjectIDQuery(int projectID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5804), projectID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5826), parameters);
            return base.CreateQuery<FTPSetting>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5888), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetFTPSettings'.
        /// </summary>
        public EntityQuery<FTPSetting> GetFTPSettingsQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5940), null);
            return base.CreateQuery<FTPSetting>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(5982), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetFuturePlanByUserID'.
        /// </summary>
        public EntityQuery<FuturePlan> GetFuturePlanByUserIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6014), userID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6030), parameters);
            return base.CreateQuery<FuturePlan>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6086), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetFuturePlans'.
        /// </summary>
        public EntityQuery<FuturePlan> GetFuturePlansQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6132), null);
            return base.CreateQuery<FuturePlan>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6174), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetMetaTagList'.
        /// </summary>
        public EntityQuery<MetaTag> GetMetaTagListQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6206), null);
            return base.CreateQuery<MetaTag>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6248), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetModules'.
        /// </summary>
        public EntityQuery<Module> GetModulesQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6280), null);
            return base.CreateQuery<Module>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6314), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetOldUserByUserName'.
        /// </summary>
        public EntityQuery<OldUser> GetOldUserByUserNameQuery(string userName) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6338), userName);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6358), parameters);
            // Non-composable: the lookup by user name cannot be narrowed or paged further on the
            // client. A null or empty name is passed through unchanged, and whether that is
            // accepted depends only on validation and the server.
            return base.CreateQuery<OldUser>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6412), parameters, false, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetOldUsers'.
        /// </summary>
        public EntityQuery<OldUser> GetOldUsersQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6456), null);
            return base.CreateQuery<OldUser>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6492), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetOldUsersByUserEmail'.
        /// </summary>
        public EntityQuery<OldUser> GetOldUsersByUserEmailQuery(string userEmail) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6518), userEmail);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6540), parameters);
            // Non-composable, like the user name lookup. Even though the name suggests several
            // results, the client cannot apply Take or Skip to limit them.
            return base.CreateQuery<OldUser>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6598), parameters, false, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetOldUsersByUserID'.
        /// </summary>
        public EntityQuery<OldUser> GetOldUsersByUserIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6646), userID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6662), parameters);
            // Unlike the name and email lookups, this user id query is composable, so paging and
            // filtering on old users are only possible through this query or GetOldUsersQuery.
            return base.CreateQuery<OldUser>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6714), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPaymentTransactionByUserID'.
        /// </summary>
        public EntityQuery<PaymentTransaction> GetPaymentTransactionByUserIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6756), userID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6772), parameters);
            // Payment records are loaded into the PaymentTransactions set only. PayPal records are
            // a separate entity type with their own set and query, so this call does not fill
            // them.
            return base.CreateQuery<PaymentTransaction>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6844), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPaymentTransactions'.
        /// </summary>
        public EntityQuery<PaymentTransaction> GetPaymentTransactionsQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6906), null);
            return base.CreateQuery<PaymentTransaction>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(6964), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPayPalTransactions'.
        /// </summary>
        public EntityQuery<PayPalTransaction> GetPayPalTransactionsQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7012), null);
            return base.CreateQuery<PayPalTransaction>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7068), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingFeature'.
        /// </summary>
        public EntityQuery<PricingFeature> GetPricingFeatureQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7114), null);
            return base.CreateQuery<PricingFeature>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7162), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingFeatureByPricingPlanId'.
        /// </summary>
        public EntityQuery<PricingFeature> GetPricingFeatureByPricingPlanIdQuery(int pricingPlanID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7200), pricingPlanID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7230), parameters);
            // This pricing plan filter is composable, while the pricing period filter by plan
            // below is not. Code that pages one of them cannot assume the same works for the
            // other.
            return base.CreateQuery<PricingFeature>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7308), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingPeriod'.
        /// </summary>
        public EntityQuery<PricingPeriod> GetPricingPeriodQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7376), null);
            return base.CreateQuery<PricingPeriod>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7422), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingPeriodByPricingPlanID'.
        /// </summary>
        public EntityQuery<PricingPeriod> GetPricingPeriodByPricingPlanIDQuery(int pricingPlanID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7458), pricingPlanID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7488), parameters);
            // Non-composable: any extra LINQ operator on this query is rejected by the client
            // before anything is sent. Filter the loaded PricingPeriods set locally if you need a
            // narrower result.
            return base.CreateQuery<PricingPeriod>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7564), parameters, false, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingPlanByUserID'.
        /// </summary>
        public EntityQuery<PricingPlan> GetPricingPlanByUserIDQuery(System.Guid userID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7630), userID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7646), parameters);
            // The Guid is sent unchanged. The results merge into the PricingPlans set together
            // with the results of GetPricingPlansQuery, so that set may hold plans that are not
            // tied to this user.
            return base.CreateQuery<PricingPlan>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7704), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingPlanFeature'.
        /// </summary>
        public EntityQuery<PricingPlanFeature> GetPricingPlanFeatureQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7752), null);
            return base.CreateQuery<PricingPlanFeature>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7808), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingPlanFeatureByPricingPlanId'.
        /// </summary>
        public EntityQuery<PricingPlanFeature> GetPricingPlanFeatureByPricingPlanIdQuery(int pricingPlanID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7854), pricingPlanID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7884), parameters);
            // The argument has the same name in the feature queries, but each operation validates
            // it on its own through the string passed to ValidateMethod.
            return base.CreateQuery<PricingPlanFeature>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(7970), parameters, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetPricingPlans'.
        /// </summary>
        public EntityQuery<PricingPlan> GetPricingPlansQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8046), null);
            return base.CreateQuery<PricingPlan>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8090), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetProjectByProjectID'.
        /// </summary>
        public EntityQuery<Project> GetProjectByProjectIDQuery(int projectID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8124), projectID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8146), parameters);
            // Non-composable: the project lookup by id cannot be combined with other operators on
            // the client. Any related data has to be loaded through the separate queries, such as
            // the account, FTP setting or subscriptions by project id.
            return base.CreateQuery<Project>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8202), parameters, false, false);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetProjects'.
        /// </summary>
        public EntityQuery<Project> GetProjectsQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8248), null);
            // Composable with no arguments. Without a Take added by the caller, it loads every
            // project the server operation returns into the Projects set.
            return base.CreateQuery<Project>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8284), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetRoles'.
        /// </summary>
        public EntityQuery<Role> GetRolesQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8310), null);
            return base.CreateQuery<Role>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8340), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetSubscriptions'.
        /// </summary>
        public EntityQuery<Subscription> GetSubscriptionsQuery() {
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8360), null);
            // Results are merged by key with those of GetSubscriptionsByProjectIDQuery, so loading
            // both does not duplicate a subscription in the Subscriptions set.
            return base.CreateQuery<Subscription>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8406), null, false, true);
        }
        
        /// <summary>
        /// Creates a new <see cref="EntityQuery{TEntity}"/> that can be used to invoke 'GetSubscriptionsByProjectID'.
        /// </summary>
        public EntityQuery<Subscription> GetSubscriptionsByProjectIDQuery(int projectID) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8442), projectID);
            base.ValidateMethod(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8464), parameters);
            // Non-composable, even though it can return several subscriptions. The client cannot
            // page this query, so all subscriptions of the project arrive in one response.
            return base.CreateQuery<Subscription>(jWGXisceA76oAKi7OP.q5F0eDIfLEUuAAc56f.IIOcQ3CbLx(8532), parameters, false, false);
        }
    }
}
