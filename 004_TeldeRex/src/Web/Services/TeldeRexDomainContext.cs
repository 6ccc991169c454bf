using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.DomainServices.Client;
using System.ServiceModel.DomainServices.Client.ApplicationServices;
using System.ServiceModel.Web;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace TeldeRex.Web.Services
{
    /// <summary>
    /// The domain context corresponding to the TeldeRexDomainService domain service.
    /// Contains methods for loading, querying, and submitting changes to TeldeRexDomainService.
    /// </summary>
    public sealed partial class TeldeRexDomainContext : DomainContext
    {
        /// <summary>
        /// Creates a new instance of the TeldeRexDomainContext.
        /// By default the context will use the current host from where the Silverlight
        /// control was loaded to create an instance of the DomainClient.
        /// </summary>
        public TeldeRexDomainContext() : 
                base(new WebDomainClient<TeldeRexDomainContext.ITeldeRexDomainServiceContract>(new Uri("TeldeRex-Web-Services-TeldeRexDomainService.svc", UriKind.Relative)))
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
        /// Creates a new instance of the TeldeRexDomainContext.
        /// This overload uses the given DomainClient to communicate with the service.
        /// </summary>
        public TeldeRexDomainContext(DomainClient domainClient) :
                base(domainClient)
        {
            // This overload allows injecting any DomainClient, for instance one that does not talk
            // over WCF. The service contract interface is then unused by this instance.
            this.OnCreated();
        }

        /// <summary>
        /// Implement this in another part of the partial class to run setup after every
        /// constructor. It takes no arguments and must return void.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Gets the set of PricingPlanFeature entities retrieved by this domain context.
        /// </summary>
        public EntitySet<PricingPlanFeature> PricingPlanFeatures
        {
            get
            {
                // This returns the shared set from the container, not a copy. Entities loaded by
                // any PricingPlanFeature query accumulate here, merged by identity.
                return this.EntityContainer.GetEntitySet<PricingPlanFeature>();
            }
        }

        /// <summary>
        /// Gets the set of Project entities retrieved by this domain context.
        /// </summary>
        public EntitySet<Project> Projects
        {
            get
            {
                // Results from all six Project queries merge into this one set. Loading by user
                // and then by ID yields the same instances for matching keys.
                return this.EntityContainer.GetEntitySet<Project>();
            }
        }

        /// <summary>
        /// Gets the set of Team entities retrieved by this domain context.
        /// </summary>
        public EntitySet<Team> Teams
        {
            get
            {
                // Teams from GetTeams, GetAllTeamsByUserID and GetTeamByProjectID all land in this
                // set.
                return this.EntityContainer.GetEntitySet<Team>();
            }
        }

        /// <summary>
        /// Gets the set of ArchivePrivateProject entities retrieved by this domain context.
        /// </summary>
        public EntitySet<ArchivePrivateProject> ArchivePrivateProjects
        {
            get
            {
                // Archive projects from all three archive queries merge into this set.
                return this.EntityContainer.GetEntitySet<ArchivePrivateProject>();
            }
        }

        /// <summary>
        /// Gets the set of CollaborationSession entities retrieved by this domain context.
        /// </summary>
        public EntitySet<CollaborationSession> CollaborationSessions
        {
            get
            {
                // Sessions from GetCollaborationSessions, the by-project and by-session queries,
                // and GetSubversionsByProjectId all land in this set.
                return this.EntityContainer.GetEntitySet<CollaborationSession>();
            }
        }

        /// <summary>
        /// Gets the set of FTPSetting entities retrieved by this domain context.
        /// </summary>
        public EntitySet<FTPSetting> FTPSettings
        {
            get
            {
                // FTPSetting entities from all three FTP queries merge into this set.
                return this.EntityContainer.GetEntitySet<FTPSetting>();
            }
        }

        /// <summary>
        /// Gets the set of Module entities retrieved by this domain context.
        /// </summary>
        public EntitySet<Module> Modules
        {
            get
            {
                // This set is filled only by GetModulesQuery.
                return this.EntityContainer.GetEntitySet<Module>();
            }
        }

        /// <summary>
        /// Gets the set of PricingFeature entities retrieved by this domain context.
        /// </summary>
        public EntitySet<PricingFeature> PricingFeatures
        {
            get
            {
                // This set is filled only by GetPricingFeatureQuery.
                return this.EntityContainer.GetEntitySet<PricingFeature>();
            }
        }

        /// <summary>
        /// Gets the set of PricingPlan entities retrieved by this domain context.
        /// </summary>
        public EntitySet<PricingPlan> PricingPlans
        {
            get
            {
                // This set is filled only by GetPricingPlansQuery.
                return this.EntityContainer.GetEntitySet<PricingPlan>();
            }
        }

        /// <summary>
        /// Gets the set of Role entities retrieved by this domain context.
        /// </summary>
        public EntitySet<Role> Roles
        {
            get
            {
                // This set is filled only by GetRolesQuery.
                return this.EntityContainer.GetEntitySet<Role>();
            }
        }

        /// <summary>
        /// Gets the set of Subscription entities retrieved by this domain context.
        /// </summary>
        public EntitySet<Subscription> Subscriptions
        {
            get
            {
                // Subscriptions from both subscription queries merge into this set.
                return this.EntityContainer.GetEntitySet<Subscription>();
            }
        }

        /// <summary>
        /// Gets the set of User entities retrieved by this domain context.
        /// </summary>
        public EntitySet<User> Users
        {
            get
            {
                // Users from all seven User queries, including the login lookup, merge into this
                // single set.
                return this.EntityContainer.GetEntitySet<User>();
            }
        }

        /// <summary>
        /// Gets the set of Template entities retrieved by this domain context.
        /// </summary>
        public EntitySet<Template> Templates
        {
            get
            {
                // Templates from the paged and unpaged queries accumulate here. Loading successive
                // pages grows the set unless the caller clears it.
                return this.EntityContainer.GetEntitySet<Template>();
            }
        }

        /// <summary>
        /// Gets the set of TemplateCategory entities retrieved by this domain context.
        /// </summary>
        public EntitySet<TemplateCategory> TemplateCategories
        {
            get
            {
                // This set is filled only by GetTemplateCategoriesQuery.
                return this.EntityContainer.GetEntitySet<TemplateCategory>();
            }
        }

        /// <summary>
        /// Gets the set of UserSubscription entities retrieved by this domain context.
        /// </summary>
        public EntitySet<UserSubscription> UserSubscriptions
        {
            get
            {
                // UserSubscription entities from both of its queries merge into this set.
                return this.EntityContainer.GetEntitySet<UserSubscription>();
            }
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for PricingPlanFeature entities.
        /// </summary>
        public EntityQuery<PricingPlanFeature> GetAllPricingPlanFeatureByPricingPlanIDQuery(int pricingPlanID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("pricingPlanID", pricingPlanID);
            // ValidateMethod checks the supplied parameters against this context's method of the
            // given name before the query is built. A mismatched name or parameter set fails here,
            // on the client.
            this.ValidateMethod("GetAllPricingPlanFeatureByPricingPlanIDQuery", parameters);
            // The fourth argument marks the query as composable, so a caller may append Where,
            // OrderBy, Skip or Take to the returned EntityQuery, and that expression is sent to
            // the server and applied to the server method's result. The third argument marks the
            // query as having no side effects, which matches the [WebGet] on the contract and lets
            // it go out as an HTTP GET.
            return base.CreateQuery<PricingPlanFeature>("GetAllPricingPlanFeatureByPricingPlanID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Project entities.
        /// </summary>
        public EntityQuery<Project> GetAllProjectsByUserIDQuery(System.Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("GetAllProjectsByUserIDQuery", parameters);
            return base.CreateQuery<Project>("GetAllProjectsByUserID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Team entities.
        /// </summary>
        public EntityQuery<Team> GetAllTeamsByUserIDQuery(System.Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("GetAllTeamsByUserIDQuery", parameters);
            return base.CreateQuery<Team>("GetAllTeamsByUserID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for ArchivePrivateProject entities.
        /// </summary>
        public EntityQuery<ArchivePrivateProject> GetAllUserArchiveProjectByUserIDQuery(System.Guid userID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This key is "userID", while the similar team and project queries use "userId". Each
            // must match its own server method's parameter name.
            parameters.Add("userID", userID);
            this.ValidateMethod("GetAllUserArchiveProjectByUserIDQuery", parameters);
            return base.CreateQuery<ArchivePrivateProject>("GetAllUserArchiveProjectByUserID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for CollaborationSession entities.
        /// </summary>
        public EntityQuery<CollaborationSession> GetCollaborationSessionByProjectIdQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetCollaborationSessionByProjectIdQuery", parameters);
            return base.CreateQuery<CollaborationSession>("GetCollaborationSessionByProjectId", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for CollaborationSession entities.
        /// </summary>
        public EntityQuery<CollaborationSession> GetCollaborationSessionBySessionIdQuery(int sessionID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("sessionID", sessionID);
            this.ValidateMethod("GetCollaborationSessionBySessionIdQuery", parameters);
            return base.CreateQuery<CollaborationSession>("GetCollaborationSessionBySessionId", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for CollaborationSession entities.
        /// </summary>
        public EntityQuery<CollaborationSession> GetCollaborationSessionsQuery()
        {
            // A null parameter dictionary marks a query that takes no arguments. It loads the full
            // GetCollaborationSessions result unless the caller composes a filter onto it.
            this.ValidateMethod("GetCollaborationSessionsQuery", null);
            return base.CreateQuery<CollaborationSession>("GetCollaborationSessions", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for FTPSetting entities.
        /// </summary>
        public EntityQuery<FTPSetting> GetFTPSettingByFTPSettingIDQuery(int fTPSettingID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The key "fTPSettingID" is spelled with a lower-case f to match the parameter name
            // exactly. Keys are matched by name, so any change in casing breaks the binding.
            parameters.Add("fTPSettingID", fTPSettingID);
            this.ValidateMethod("GetFTPSettingByFTPSettingIDQuery", parameters);
            return base.CreateQuery<FTPSetting>("GetFTPSettingByFTPSettingID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for FTPSetting entities.
        /// </summary>
        public EntityQuery<FTPSetting> GetFTPSettingByProjectIDQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetFTPSettingByProjectIDQuery", parameters);
            return base.CreateQuery<FTPSetting>("GetFTPSettingByProjectID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for FTPSetting entities.
        /// </summary>
        public EntityQuery<FTPSetting> GetFTPSettingsQuery()
        {
            this.ValidateMethod("GetFTPSettingsQuery", null);
            return base.CreateQuery<FTPSetting>("GetFTPSettings", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Module entities.
        /// </summary>
        public EntityQuery<Module> GetModulesQuery()
        {
            this.ValidateMethod("GetModulesQuery", null);
            return base.CreateQuery<Module>("GetModules", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for PricingFeature entities.
        /// </summary>
        public EntityQuery<PricingFeature> GetPricingFeatureQuery()
        {
            this.ValidateMethod("GetPricingFeatureQuery", null);
            return base.CreateQuery<PricingFeature>("GetPricingFeature", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for PricingPlanFeature entities.
        /// </summary>
        public EntityQuery<PricingPlanFeature> GetPricingPlanFeatureQuery()
        {
            this.ValidateMethod("GetPricingPlanFeatureQuery", null);
            return base.CreateQuery<PricingPlanFeature>("GetPricingPlanFeature", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for PricingPlan entities.
        /// </summary>
        public EntityQuery<PricingPlan> GetPricingPlansQuery()
        {
            this.ValidateMethod("GetPricingPlansQuery", null);
            return base.CreateQuery<PricingPlan>("GetPricingPlans", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Project entities.
        /// </summary>
        public EntityQuery<Project> GetProjectByProjectIDQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetProjectByProjectIDQuery", parameters);
            // Unlike most queries here, this one is created as non-composable. Appending Where,
            // OrderBy, Skip or Take to it is rejected on the client, so any filtering or sorting
            // has to happen on the loaded entities.
            return base.CreateQuery<Project>("GetProjectByProjectID", parameters, false, false);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Project entities.
        /// </summary>
        public EntityQuery<Project> GetProjectsQuery()
        {
            this.ValidateMethod("GetProjectsQuery", null);
            return base.CreateQuery<Project>("GetProjects", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Project entities.
        /// </summary>
        public EntityQuery<Project> GetProjectsByProjectIdQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetProjectsByProjectIdQuery", parameters);
            return base.CreateQuery<Project>("GetProjectsByProjectId", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Project entities.
        /// </summary>
        public EntityQuery<Project> GetProjectsByUserIDQuery(System.Guid userID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userID", userID);
            this.ValidateMethod("GetProjectsByUserIDQuery", parameters);
            return base.CreateQuery<Project>("GetProjectsByUserID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Project entities.
        /// </summary>
        public EntityQuery<Project> GetProjectsByUserNameQuery(string userName)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            this.ValidateMethod("GetProjectsByUserNameQuery", parameters);
            // A null or empty userName is sent through unchanged. No check is made on the client.
            return base.CreateQuery<Project>("GetProjectsByUserName", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Role entities.
        /// </summary>
        public EntityQuery<Role> GetRolesQuery()
        {
            this.ValidateMethod("GetRolesQuery", null);
            return base.CreateQuery<Role>("GetRoles", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Subscription entities.
        /// </summary>
        public EntityQuery<Subscription> GetSubscriptionsQuery()
        {
            this.ValidateMethod("GetSubscriptionsQuery", null);
            return base.CreateQuery<Subscription>("GetSubscriptions", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Subscription entities.
        /// </summary>
        public EntityQuery<Subscription> GetSubscriptionsByProjectIDQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetSubscriptionsByProjectIDQuery", parameters);
            // This query is non-composable, so the EntityQuery cannot be extended with further
            // LINQ operators. Every Subscription the server method returns for the project is
            // loaded.
            return base.CreateQuery<Subscription>("GetSubscriptionsByProjectID", parameters, false, false);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for CollaborationSession entities.
        /// </summary>
        public EntityQuery<CollaborationSession> GetSubversionsByProjectIdQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetSubversionsByProjectIdQuery", parameters);
            // This query returns CollaborationSession entities, not a separate type. Its results
            // merge into the same CollaborationSessions set as the other session queries.
            return base.CreateQuery<CollaborationSession>("GetSubversionsByProjectId", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Team entities.
        /// </summary>
        public EntityQuery<Team> GetTeamByProjectIDQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetTeamByProjectIDQuery", parameters);
            return base.CreateQuery<Team>("GetTeamByProjectID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Team entities.
        /// </summary>
        public EntityQuery<Team> GetTeamsQuery()
        {
            this.ValidateMethod("GetTeamsQuery", null);
            return base.CreateQuery<Team>("GetTeams", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetTeamUserByProjectIdQuery(int projectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectID", projectID);
            this.ValidateMethod("GetTeamUserByProjectIdQuery", parameters);
            // This query loads User entities keyed by a project ID. They merge into the Users set
            // alongside users loaded by any other query.
            return base.CreateQuery<User>("GetTeamUserByProjectId", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Template entities.
        /// </summary>
        public EntityQuery<Template> GetTemplateByCategoryIndexSearchQuery(System.Guid userId, int categoryId, string searchTag, int pageIndex, string order, int pageSize)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("categoryId", categoryId);
            // The key order in the dictionary does not matter, since parameters are matched by
            // name. Each key must be added only once: Dictionary.Add throws ArgumentException on a
            // duplicate key.
            parameters.Add("searchTag", searchTag);
            parameters.Add("pageIndex", pageIndex);
            parameters.Add("order", order);
            parameters.Add("pageSize", pageSize);
            this.ValidateMethod("GetTemplateByCategoryIndexSearchQuery", parameters);
            // pageIndex and pageSize are forwarded to the server unchecked. How a zero or negative
            // value is handled depends entirely on the server method. Because this query is
            // composable, a client-side Skip or Take would be applied on top of the server's own
            // paging.
            return base.CreateQuery<Template>("GetTemplateByCategoryIndexSearch", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Template entities.
        /// </summary>
        public EntityQuery<Template> GetTemplateByIndexOrderQuery(System.Guid userId, int pageIndex, string order, int pageSize)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("pageIndex", pageIndex);
            parameters.Add("order", order);
            parameters.Add("pageSize", pageSize);
            this.ValidateMethod("GetTemplateByIndexOrderQuery", parameters);
            // This query pages through pageIndex and pageSize. The matching
            // GetTemplateIDsByIndexOrder invoke takes the same userId and order but no paging, so
            // the two can be paired to get a total count alongside one page.
            return base.CreateQuery<Template>("GetTemplateByIndexOrder", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Template entities.
        /// </summary>
        public EntityQuery<Template> GetTemplateByIndexSearchQuery(System.Guid userId, string searchTag, int pageIndex, string order, int pageSize)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("searchTag", searchTag);
            parameters.Add("pageIndex", pageIndex);
            parameters.Add("order", order);
            parameters.Add("pageSize", pageSize);
            this.ValidateMethod("GetTemplateByIndexSearchQuery", parameters);
            // searchTag, order and the paging values are sent as GET parameters because the
            // contract method carries [WebGet]. A null string is passed through as null.
            return base.CreateQuery<Template>("GetTemplateByIndexSearch", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Template entities.
        /// </summary>
        public EntityQuery<Template> GetTemplateByTemplateCategoryIdOrderQuery(System.Guid userId, int categoryId, int pageIndex, string order, int pageSize)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("categoryId", categoryId);
            parameters.Add("pageIndex", pageIndex);
            parameters.Add("order", order);
            parameters.Add("pageSize", pageSize);
            this.ValidateMethod("GetTemplateByTemplateCategoryIdOrderQuery", parameters);
            // Each parameter key must match the server method's parameter name exactly, including
            // case, because values are bound by name.
            return base.CreateQuery<Template>("GetTemplateByTemplateCategoryIdOrder", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for TemplateCategory entities.
        /// </summary>
        public EntityQuery<TemplateCategory> GetTemplateCategoriesQuery()
        {
            this.ValidateMethod("GetTemplateCategoriesQuery", null);
            return base.CreateQuery<TemplateCategory>("GetTemplateCategories", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for Template entities.
        /// </summary>
        public EntityQuery<Template> GetTemplatesQuery()
        {
            this.ValidateMethod("GetTemplatesQuery", null);
            return base.CreateQuery<Template>("GetTemplates", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for ArchivePrivateProject entities.
        /// </summary>
        public EntityQuery<ArchivePrivateProject> GetUserArchiveProjectQuery()
        {
            this.ValidateMethod("GetUserArchiveProjectQuery", null);
            return base.CreateQuery<ArchivePrivateProject>("GetUserArchiveProject", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for ArchivePrivateProject entities.
        /// </summary>
        public EntityQuery<ArchivePrivateProject> GetUserArchiveProjectByArchiveProjectIDQuery(int archiveProjectID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("archiveProjectID", archiveProjectID);
            this.ValidateMethod("GetUserArchiveProjectByArchiveProjectIDQuery", parameters);
            // This query is non-composable. Callers get the server method's result as is and
            // cannot narrow it with added query operators.
            return base.CreateQuery<ArchivePrivateProject>("GetUserArchiveProjectByArchiveProjectID", parameters, false, false);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetUserByLoginPasswordQuery(string login, string password)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("login", login);
            parameters.Add("password", password);
            this.ValidateMethod("GetUserByLoginPasswordQuery", parameters);
            // This query is non-composable, so no extra operators can be added before it is sent.
            // It is marked as having side effects and its contract method carries no [WebGet], so
            // login and password are sent in the body of a POST, not in the request URL.
            return base.CreateQuery<User>("GetUserByLoginPassword", parameters, true, false);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetUserNameByUserIDQuery(System.Guid userID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userID", userID);
            this.ValidateMethod("GetUserNameByUserIDQuery", parameters);
            // This query yields full User entities, which merge into the Users set like any other
            // User load.
            return base.CreateQuery<User>("GetUserNameByUserID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetUsersQuery()
        {
            this.ValidateMethod("GetUsersQuery", null);
            return base.CreateQuery<User>("GetUsers", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetUsersByUserEmailQuery(string userEmail)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userEmail", userEmail);
            this.ValidateMethod("GetUsersByUserEmailQuery", parameters);
            // This query is non-composable, so the client cannot add operators to it. Any
            // narrowing of the result set happens only in the server method.
            return base.CreateQuery<User>("GetUsersByUserEmail", parameters, false, false);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetUsersByUserIDQuery(System.Guid userID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userID", userID);
            this.ValidateMethod("GetUsersByUserIDQuery", parameters);
            return base.CreateQuery<User>("GetUsersByUserID", parameters, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for User entities.
        /// </summary>
        public EntityQuery<User> GetUsersByUserNameQuery()
        {
            this.ValidateMethod("GetUsersByUserNameQuery", null);
            // The name mentions a user name but the method takes no parameters. Any narrowing has
            // to be composed onto the returned query.
            return base.CreateQuery<User>("GetUsersByUserName", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for UserSubscription entities.
        /// </summary>
        public EntityQuery<UserSubscription> GetUserSubscriptionsQuery()
        {
            this.ValidateMethod("GetUserSubscriptionsQuery", null);
            return base.CreateQuery<UserSubscription>("GetUserSubscriptions", null, false, true);
        }

        /// <summary>
        /// Creates a new EntityQuery instance representing a query for UserSubscription entities.
        /// </summary>
        public EntityQuery<UserSubscription> GetUserSubscriptionsByUserIDQuery(System.Guid userID)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userID", userID);
            this.ValidateMethod("GetUserSubscriptionsByUserIDQuery", parameters);
            // This query is non-composable. The UserSubscription rows returned for the user are
            // loaded as the server method produces them.
            return base.CreateQuery<UserSubscription>("GetUserSubscriptionsByUserID", parameters, false, false);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByCategoryIndexSearch operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByCategoryIndexSearch(System.Guid userId, int categoryId, string searchTag, string order, Action<InvokeOperation<IEnumerable<int>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("categoryId", categoryId);
            parameters.Add("searchTag", searchTag);
            parameters.Add("order", order);
            // The name given here for validation differs from the operation name passed on the
            // next line. The two strings are used separately, so changing one does not change the
            // other.
            this.ValidateMethod("GetTemplateIDsByCategoryIndexSearchQuery", parameters);
            // Passing true as the side-effects flag makes this invoke go out as a POST, which
            // matches the missing [WebGet] on its contract method. The result is a plain list of
            // template IDs, not entities, so nothing is merged into the Templates set. The
            // callback runs when the operation completes, with userState passed through unchanged.
            return this.InvokeOperation<IEnumerable<int>>("GetTemplateIDsByCategoryIndexSearch", typeof(IEnumerable<int>), parameters, true, callback, userState);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByCategoryIndexSearch operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByCategoryIndexSearch(System.Guid userId, int categoryId, string searchTag, string order)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("categoryId", categoryId);
            parameters.Add("searchTag", searchTag);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByCategoryIndexSearchQuery", parameters);
            // Without a callback, the caller must watch the returned operation's Completed event
            // or poll it. The non-generic InvokeOperation returns the base type, so the cast to
            // the generic form is needed to expose the typed Value. It holds because the requested
            // return type is IEnumerable<int>.
            return (InvokeOperation<IEnumerable<int>>)this.InvokeOperation("GetTemplateIDsByCategoryIndexSearch", typeof(IEnumerable<int>), parameters, true, null, null);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByIndexOrder operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByIndexOrder(System.Guid userId, string order, Action<InvokeOperation<IEnumerable<int>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByIndexOrderQuery", parameters);
            // Unlike the paged GetTemplateByIndexOrder query, this takes no pageIndex or pageSize.
            // It returns the IDs for the whole ordering, which a caller can use to count or page
            // locally. It is sent as a POST because it is flagged as having side effects.
            return this.InvokeOperation<IEnumerable<int>>("GetTemplateIDsByIndexOrder", typeof(IEnumerable<int>), parameters, true, callback, userState);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByIndexOrder operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByIndexOrder(System.Guid userId, string order)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByIndexOrderQuery", parameters);
            // This cast to the generic operation type is required to read Value as
            // IEnumerable<int>. It matches the return type passed in the same call.
            return (InvokeOperation<IEnumerable<int>>)this.InvokeOperation("GetTemplateIDsByIndexOrder", typeof(IEnumerable<int>), parameters, true, null, null);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByIndexSearch operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByIndexSearch(System.Guid userId, string searchTag, string order, Action<InvokeOperation<IEnumerable<int>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("searchTag", searchTag);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByIndexSearchQuery", parameters);
            // searchTag and order are passed to the server as given, with no check here. A null or
            // empty value reaches the server method unchanged.
            return this.InvokeOperation<IEnumerable<int>>("GetTemplateIDsByIndexSearch", typeof(IEnumerable<int>), parameters, true, callback, userState);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByIndexSearch operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByIndexSearch(System.Guid userId, string searchTag, string order)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("searchTag", searchTag);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByIndexSearchQuery", parameters);
            // The cast exposes the typed ID list. Completion has to be observed through the
            // returned operation, since no callback is supplied.
            return (InvokeOperation<IEnumerable<int>>)this.InvokeOperation("GetTemplateIDsByIndexSearch", typeof(IEnumerable<int>), parameters, true, null, null);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByTemplateCategoryIdOrder operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByTemplateCategoryIdOrder(System.Guid userId, int categoryId, string order, Action<InvokeOperation<IEnumerable<int>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("categoryId", categoryId);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByTemplateCategoryIdOrderQuery", parameters);
            // categoryId is sent as given, and no range check is made on the client.
            return this.InvokeOperation<IEnumerable<int>>("GetTemplateIDsByTemplateCategoryIdOrder", typeof(IEnumerable<int>), parameters, true, callback, userState);
        }

        /// <summary>
        /// Invokes the GetTemplateIDsByTemplateCategoryIdOrder operation.
        /// </summary>
        public InvokeOperation<IEnumerable<int>> GetTemplateIDsByTemplateCategoryIdOrder(System.Guid userId, int categoryId, string order)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("categoryId", categoryId);
            parameters.Add("order", order);
            this.ValidateMethod("GetTemplateIDsByTemplateCategoryIdOrderQuery", parameters);
            // This overload passes a null callback and null state. The cast to the generic
            // operation type is what makes the result readable as IEnumerable<int>.
            return (InvokeOperation<IEnumerable<int>>)this.InvokeOperation("GetTemplateIDsByTemplateCategoryIdOrder", typeof(IEnumerable<int>), parameters, true, null, null);
        }

        /// <summary>
        /// Instantiates a new EntityContainer for use by the TeldeRexDomainContext.
        /// This contains an EntitySet for each entity type exposed by the DomainService.
        /// Intended for internal use only.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base class calls this to build the container once per context. Every entity type
            // the getters ask for must be registered in that container, or GetEntitySet fails.
            return new TeldeRexDomainContextEntityContainer();
        }

        #region Entity Container

        /// <summary>
        /// Entity container holding an entity set for each entity type.
        /// </summary>
        internal sealed class TeldeRexDomainContextEntityContainer : EntityContainer
        {
            public TeldeRexDomainContextEntityContainer()
            {
                // All fifteen sets allow add, edit and remove on the client. Pending changes in
                // any of them are collected by SubmitChanges into one change set sent to the
                // contract's SubmitChanges. Removing a line here makes the matching getter above
                // fail.
                this.CreateEntitySet<ArchivePrivateProject>(EntitySetOperations.All);
                this.CreateEntitySet<CollaborationSession>(EntitySetOperations.All);
                this.CreateEntitySet<FTPSetting>(EntitySetOperations.All);
                this.CreateEntitySet<Module>(EntitySetOperations.All);
                this.CreateEntitySet<PricingFeature>(EntitySetOperations.All);
                this.CreateEntitySet<PricingPlan>(EntitySetOperations.All);
                this.CreateEntitySet<PricingPlanFeature>(EntitySetOperations.All);
                this.CreateEntitySet<Project>(EntitySetOperations.All);
                this.CreateEntitySet<Role>(EntitySetOperations.All);
                this.CreateEntitySet<Subscription>(EntitySetOperations.All);
                this.CreateEntitySet<Team>(EntitySetOperations.All);
                this.CreateEntitySet<Template>(EntitySetOperations.All);
                this.CreateEntitySet<TemplateCategory>(EntitySetOperations.All);
                this.CreateEntitySet<User>(EntitySetOperations.All);
                this.CreateEntitySet<UserSubscription>(EntitySetOperations.All);
            }
        }
        #endregion

        #region Service Contracts
        /// <summary>
        /// Contract for the service TeldeRexDomainService.
        /// </summary>
        [ServiceContract()]
        public interface ITeldeRexDomainServiceContract
        {

            /// <summary>
            /// Asynchronously invokes the GetAllPricingPlanFeatureByPricingPlanID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAllPricingPlanFeatureByPricingPlanID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAllPricingPlanFeatureByPricingPlanIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAllPricingPlanFeatureByPricingPlanIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetAllPricingPlanFeatureByPricingPlanID(int pricingPlanID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetAllPricingPlanFeatureByPricingPlanID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetAllPricingPlanFeatureByPricingPlanID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<PricingPlanFeature> EndGetAllPricingPlanFeatureByPricingPlanID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetAllProjectsByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAllProjectsByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAllProjectsByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAllProjectsByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetAllProjectsByUserID(System.Guid userId, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetAllProjectsByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetAllProjectsByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Project> EndGetAllProjectsByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetAllTeamsByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAllTeamsByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAllTeamsByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAllTeamsByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetAllTeamsByUserID(System.Guid userId, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetAllTeamsByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetAllTeamsByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Team> EndGetAllTeamsByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetAllUserArchiveProjectByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetAllUserArchiveProjectByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetAllUserArchiveProjectByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetAllUserArchiveProjectByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetAllUserArchiveProjectByUserID(System.Guid userID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetAllUserArchiveProjectByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetAllUserArchiveProjectByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<ArchivePrivateProject> EndGetAllUserArchiveProjectByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetCollaborationSessionByProjectId operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetCollaborationSessionByProjectId(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetCollaborationSessionByProjectId operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetCollaborationSessionByProjectId.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<CollaborationSession> EndGetCollaborationSessionByProjectId(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetCollaborationSessionBySessionId operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionBySessionId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionBySessionIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionBySessionIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetCollaborationSessionBySessionId(int sessionID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetCollaborationSessionBySessionId operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetCollaborationSessionBySessionId.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<CollaborationSession> EndGetCollaborationSessionBySessionId(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetCollaborationSessions operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetCollaborationSessionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetCollaborationSessions(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetCollaborationSessions operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetCollaborationSessions.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<CollaborationSession> EndGetCollaborationSessions(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetFTPSettingByFTPSettingID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByFTPSettingID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByFTPSettingIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByFTPSettingIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetFTPSettingByFTPSettingID(int fTPSettingID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetFTPSettingByFTPSettingID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetFTPSettingByFTPSettingID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<FTPSetting> EndGetFTPSettingByFTPSettingID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetFTPSettingByProjectID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetFTPSettingByProjectID(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetFTPSettingByProjectID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetFTPSettingByProjectID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<FTPSetting> EndGetFTPSettingByProjectID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetFTPSettings operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettings", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetFTPSettingsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetFTPSettings(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetFTPSettings operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetFTPSettings.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<FTPSetting> EndGetFTPSettings(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetModules operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetModules", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetModulesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetModulesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetModules(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetModules operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetModules.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Module> EndGetModules(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetPricingFeature operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingFeature", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingFeatureDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetPricingFeature(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetPricingFeature operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetPricingFeature.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<PricingFeature> EndGetPricingFeature(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetPricingPlanFeature operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeature", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlanFeatureDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetPricingPlanFeature(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetPricingPlanFeature operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetPricingPlanFeature.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<PricingPlanFeature> EndGetPricingPlanFeature(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetPricingPlans operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlans", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetPricingPlansResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetPricingPlansDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetPricingPlans(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetPricingPlans operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetPricingPlans.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<PricingPlan> EndGetPricingPlans(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetProjectByProjectID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetProjectByProjectID(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetProjectByProjectID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetProjectByProjectID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Project> EndGetProjectByProjectID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetProjects operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjects", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetProjects(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetProjects operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetProjects.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Project> EndGetProjects(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetProjectsByProjectId operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectsByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetProjectsByProjectId(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetProjectsByProjectId operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetProjectsByProjectId.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Project> EndGetProjectsByProjectId(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetProjectsByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetProjectsByUserID(System.Guid userID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetProjectsByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetProjectsByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Project> EndGetProjectsByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetProjectsByUserName operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserName", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserNameResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetProjectsByUserNameDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetProjectsByUserName(string userName, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetProjectsByUserName operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetProjectsByUserName.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Project> EndGetProjectsByUserName(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetRoles operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetRoles", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetRolesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetRolesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetRoles(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetRoles operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetRoles.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Role> EndGetRoles(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetSubscriptions operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetSubscriptions(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetSubscriptions operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetSubscriptions.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Subscription> EndGetSubscriptions(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetSubscriptionsByProjectID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubscriptionsByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetSubscriptionsByProjectID(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetSubscriptionsByProjectID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetSubscriptionsByProjectID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Subscription> EndGetSubscriptionsByProjectID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetSubversionsByProjectId operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetSubversionsByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetSubversionsByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetSubversionsByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetSubversionsByProjectId(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetSubversionsByProjectId operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetSubversionsByProjectId.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<CollaborationSession> EndGetSubversionsByProjectId(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTeamByProjectID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeamByProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamByProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamByProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTeamByProjectID(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTeamByProjectID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTeamByProjectID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Team> EndGetTeamByProjectID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTeams operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeams", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTeams(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTeams operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTeams.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Team> EndGetTeams(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTeamUserByProjectId operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTeamUserByProjectId", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTeamUserByProjectIdResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTeamUserByProjectIdDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTeamUserByProjectId(int projectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTeamUserByProjectId operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTeamUserByProjectId.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetTeamUserByProjectId(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateByCategoryIndexSearch operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByCategoryIndexSearch", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateByCategoryIndexSearchResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByCategoryIndexSearchDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTemplateByCategoryIndexSearch(System.Guid userId, int categoryId, string searchTag, int pageIndex, string order, int pageSize, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateByCategoryIndexSearch operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateByCategoryIndexSearch.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Template> EndGetTemplateByCategoryIndexSearch(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateByIndexOrder operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIndexOrder", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIndexOrderResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIndexOrderDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTemplateByIndexOrder(System.Guid userId, int pageIndex, string order, int pageSize, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateByIndexOrder operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateByIndexOrder.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Template> EndGetTemplateByIndexOrder(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateByIndexSearch operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIndexSearch", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIndexSearchResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByIndexSearchDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTemplateByIndexSearch(System.Guid userId, string searchTag, int pageIndex, string order, int pageSize, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateByIndexSearch operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateByIndexSearch.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Template> EndGetTemplateByIndexSearch(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateByTemplateCategoryIdOrder operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByTemplateCategoryIdOrder", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateByTemplateCategoryIdOrderResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateByTemplateCategoryIdOrderDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTemplateByTemplateCategoryIdOrder(System.Guid userId, int categoryId, int pageIndex, string order, int pageSize, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateByTemplateCategoryIdOrder operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateByTemplateCategoryIdOrder.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Template> EndGetTemplateByTemplateCategoryIdOrder(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateCategories operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategories", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoriesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateCategoriesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTemplateCategories(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateCategories operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateCategories.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<TemplateCategory> EndGetTemplateCategories(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateIDsByCategoryIndexSearch operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByCategoryIndexSearch", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByCategoryIndexSearchResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByCategoryIndexSearchDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            System.IAsyncResult BeginGetTemplateIDsByCategoryIndexSearch(System.Guid userId, int categoryId, string searchTag, string order, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateIDsByCategoryIndexSearch operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateIDsByCategoryIndexSearch.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            IEnumerable<int> EndGetTemplateIDsByCategoryIndexSearch(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateIDsByIndexOrder operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByIndexOrder", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByIndexOrderResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByIndexOrderDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            System.IAsyncResult BeginGetTemplateIDsByIndexOrder(System.Guid userId, string order, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateIDsByIndexOrder operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateIDsByIndexOrder.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            IEnumerable<int> EndGetTemplateIDsByIndexOrder(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateIDsByIndexSearch operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByIndexSearch", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByIndexSearchResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByIndexSearchDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            System.IAsyncResult BeginGetTemplateIDsByIndexSearch(System.Guid userId, string searchTag, string order, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateIDsByIndexSearch operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateIDsByIndexSearch.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            IEnumerable<int> EndGetTemplateIDsByIndexSearch(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplateIDsByTemplateCategoryIdOrder operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByTemplateCategoryIdOrder", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByTemplateCategoryIdOrderResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplateIDsByTemplateCategoryIdOrderDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            System.IAsyncResult BeginGetTemplateIDsByTemplateCategoryIdOrder(System.Guid userId, int categoryId, string order, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplateIDsByTemplateCategoryIdOrder operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplateIDsByTemplateCategoryIdOrder.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            IEnumerable<int> EndGetTemplateIDsByTemplateCategoryIdOrder(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetTemplates operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetTemplates", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetTemplatesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetTemplatesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetTemplates(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetTemplates operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetTemplates.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<Template> EndGetTemplates(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUserArchiveProject operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserArchiveProject", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserArchiveProjectResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserArchiveProjectDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUserArchiveProject(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUserArchiveProject operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUserArchiveProject.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<ArchivePrivateProject> EndGetUserArchiveProject(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUserArchiveProjectByArchiveProjectID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserArchiveProjectByArchiveProjectID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserArchiveProjectByArchiveProjectIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserArchiveProjectByArchiveProjectIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUserArchiveProjectByArchiveProjectID(int archiveProjectID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUserArchiveProjectByArchiveProjectID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUserArchiveProjectByArchiveProjectID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<ArchivePrivateProject> EndGetUserArchiveProjectByArchiveProjectID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUserByLoginPassword operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserByLoginPassword", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserByLoginPasswordResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserByLoginPasswordDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            System.IAsyncResult BeginGetUserByLoginPassword(string login, string password, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUserByLoginPassword operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUserByLoginPassword.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetUserByLoginPassword(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUserNameByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserNameByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserNameByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserNameByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUserNameByUserID(System.Guid userID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUserNameByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUserNameByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetUserNameByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUsers operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUsers", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUsersResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUsersDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUsers(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUsers operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUsers.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetUsers(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUsersByUserEmail operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserEmail", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserEmailResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserEmailDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUsersByUserEmail(string userEmail, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUsersByUserEmail operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUsersByUserEmail.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetUsersByUserEmail(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUsersByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUsersByUserID(System.Guid userID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUsersByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUsersByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetUsersByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUsersByUserName operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserName", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserNameResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUsersByUserNameDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUsersByUserName(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUsersByUserName operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUsersByUserName.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<User> EndGetUsersByUserName(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUserSubscriptions operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptions", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUserSubscriptions(AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUserSubscriptions operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUserSubscriptions.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<UserSubscription> EndGetUserSubscriptions(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the GetUserSubscriptionsByUserID operation.
            /// </summary>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsByUserID", ReplyAction = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsByUserIDResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/GetUserSubscriptionsByUserIDDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            [WebGet()]
            System.IAsyncResult BeginGetUserSubscriptionsByUserID(System.Guid userID, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the GetUserSubscriptionsByUserID operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginGetUserSubscriptionsByUserID.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            QueryResult<UserSubscription> EndGetUserSubscriptionsByUserID(System.IAsyncResult result);

            /// <summary>
            /// Asynchronously invokes the SubmitChanges operation.
            /// </summary>
            /// <param name="changeSet">
            /// The change set to submit.
            /// </param>
            /// <param name="callback">
            /// An optional <see cref="AsyncCallback"/> to invoke when the operation completes.
            /// </param>
            /// <param name="asyncState">
            /// An optional state value that will be passed to the provided callback.  This value
            /// can be retrieved from the <see cref="IAsyncResult"/> later.
            /// </param>
            /// <returns>
            /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
            /// </returns>
            [OperationContract(AsyncPattern = true, Action = "http://tempuri.org/TeldeRexDomainService/SubmitChanges", ReplyAction = "http://tempuri.org/TeldeRexDomainService/SubmitChangesResponse")]
            [FaultContract(typeof(DomainServiceFault), Action = "http://tempuri.org/TeldeRexDomainService/SubmitChangesDomainServiceFault", Name = "DomainServiceFault", Namespace = "DomainServices")]
            System.IAsyncResult BeginSubmitChanges(IEnumerable<ChangeSetEntry> changeSet, AsyncCallback callback, object asyncState);

            /// <summary>
            /// Ends a pending asynchronous invocation of the SubmitChanges operation.
            /// </summary>
            /// <param name="result">
            /// The asynchronous result returned by a call to BeginSubmitChanges.
            /// </param>
            /// <returns>
            /// The results of the operation.
            /// </returns>
            IEnumerable<ChangeSetEntry> EndSubmitChanges(System.IAsyncResult result);
        }
        #endregion
    }
}
