/*
 * Exposes server-side invoke operations to the client as methods of a RIA Services domain context,
 * and declares which entity types the context can hold and change. Every operation method follows
 * one path: it packs its arguments into a name-to-value dictionary, has the base class validate
 * them under the operation's name, and then asks the base class to start an asynchronous invoke.
 * That invoke returns an InvokeOperation handle at once. Each operation shown in pairs has two
 * overloads: one takes a completion callback and a user-state object, and the other passes null
 * for both. The nested entity container registers one entity set per entity type, each with its
 * allowed add, edit and remove operations.
 */
namespace TeldeRex.RIA.Services.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;
    using TeldeRex.RIA.Services.Web.DTO;
    using TeldeRex.RIA.Services.Web.Enum;


    /// <summary>
    /// The 'TeldeRexDomainContext' DomainContext.
    /// </summary>
    public sealed partial class TeldeRexDomainContext : DomainContext
    {
        /// <summary>
        /// The projectId, data, and comment parameters must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> UpdateProjectData(int projectId, byte[] data, string comment)
        {
            // The dictionary keys must match the server operation's parameter names exactly,
            // because the invoke binds arguments by name. Add would throw on a repeated key, but
            // every key here is a distinct literal.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            parameters.Add("data", data);
            parameters.Add("comment", comment);
            // Validation runs before any request is sent. Arguments that break the operation's
            // rules therefore surface as an exception thrown from this call, not as an error on a
            // returned operation.
            this.ValidateMethod("UpdateProjectData", parameters);
            // The true argument marks the operation as having side effects, and
            // typeof(ProjectItemDTO) tells the framework how to read the result. The base call
            // returns a non-generic InvokeOperation, so it is cast to the typed one. The handle
            // comes back before the server answers, so its Value means something only once the
            // operation reports completion.
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>)(this.InvokeOperation("UpdateProjectData", typeof(TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The projectId, fileName, and image parameters must not be null.
        /// </summary>
        public InvokeOperation<string> UploadImageToProject(int projectId, string fileName, byte[] image, Action<InvokeOperation<string>> callback, object userState)
        {
            // The byte array goes into the dictionary as is. It is serialized together with the
            // other arguments when the invoke is sent.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            parameters.Add("fileName", fileName);
            parameters.Add("image", image);
            this.ValidateMethod("UploadImageToProject", parameters);
            // The generic InvokeOperation overload returns the typed handle directly, so no cast
            // is needed. The callback runs when the operation completes, and userState is carried
            // on the operation it receives.
            return this.InvokeOperation<string>("UploadImageToProject", typeof(string), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The projectId, fileName, and image parameters must not be null.
        /// </summary>
        public InvokeOperation<string> UploadImageToProject(int projectId, string fileName, byte[] image)
        {
            // This takes the same arguments as the callback overload above; only the way
            // completion is observed differs.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            parameters.Add("fileName", fileName);
            parameters.Add("image", image);
            this.ValidateMethod("UploadImageToProject", parameters);
            // With a null callback and null user state, the caller must watch the returned handle,
            // for example its Completed event, to learn the outcome.
            return ((InvokeOperation<string>)(this.InvokeOperation("UploadImageToProject", typeof(string), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userId, fileName, and image parameters must not be null.
        /// </summary>
        public InvokeOperation<string> UploadImageToUser(System.Guid userId, string fileName, byte[] image, Action<InvokeOperation<string>> callback, object userState)
        {
            // This mirrors the project upload, but it is keyed by a user Guid under the name
            // userId, which is the name the server binds to.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("fileName", fileName);
            parameters.Add("image", image);
            this.ValidateMethod("UploadImageToUser", parameters);
            // As with the project upload, the string result type is fixed both by typeof(string)
            // and by the generic argument.
            return this.InvokeOperation<string>("UploadImageToUser", typeof(string), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userId, fileName, and image parameters must not be null.
        /// </summary>
        public InvokeOperation<string> UploadImageToUser(System.Guid userId, string fileName, byte[] image)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("fileName", fileName);
            parameters.Add("image", image);
            this.ValidateMethod("UploadImageToUser", parameters);
            // This is the same request as the callback overload, started without a callback, with
            // the result cast to the typed handle.
            return ((InvokeOperation<string>)(this.InvokeOperation("UploadImageToUser", typeof(string), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<bool> ValidateEditorsCount(System.Guid userId, Action<InvokeOperation<bool>> callback, object userState)
        {
            // A single argument still travels in a dictionary, because the base invoke API takes
            // parameters only in this form.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateEditorsCount", parameters);
            // The bool result reaches the caller through the completed operation's Value, not as
            // this method's return value.
            return this.InvokeOperation<bool>("ValidateEditorsCount", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<bool> ValidateEditorsCount(System.Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateEditorsCount", parameters);
            // This handle's Value stays unset until the server replies; reading it earlier gives
            // no answer about the count.
            return ((InvokeOperation<bool>)(this.InvokeOperation("ValidateEditorsCount", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<bool> ValidateProjectCount(System.Guid userId, Action<InvokeOperation<bool>> callback, object userState)
        {
            // This follows the same shape as ValidateEditorsCount, sending only userId and
            // expecting a bool.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateProjectCount", parameters);
            return this.InvokeOperation<bool>("ValidateProjectCount", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<bool> ValidateProjectCount(System.Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateProjectCount", parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("ValidateProjectCount", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The ownerId parameter must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult> ValidateProjectToLoad(System.Guid ownerId, Action<InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult>> callback, object userState)
        {
            // The key here is ownerId, not userId, because it matches this operation's own
            // parameter name.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("ownerId", ownerId);
            this.ValidateMethod("ValidateProjectToLoad", parameters);
            // The result type is the PaymentValidationResult enum, so typeof names the enum for
            // reading the returned value.
            return this.InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult>("ValidateProjectToLoad", typeof(TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The ownerId parameter must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult> ValidateProjectToLoad(System.Guid ownerId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("ownerId", ownerId);
            this.ValidateMethod("ValidateProjectToLoad", parameters);
            // The cast is needed because the non-generic base overload returns an untyped
            // InvokeOperation.
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult>)(this.InvokeOperation("ValidateProjectToLoad", typeof(TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<bool> ValidateReviewersCount(System.Guid userId, Action<InvokeOperation<bool>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateReviewersCount", parameters);
            // The bool result and the callback behave as in the other count checks.
            return this.InvokeOperation<bool>("ValidateReviewersCount", typeof(bool), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<bool> ValidateReviewersCount(System.Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateReviewersCount", parameters);
            return ((InvokeOperation<bool>)(this.InvokeOperation("ValidateReviewersCount", typeof(bool), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult> ValidateUser(System.Guid userId, Action<InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult>> callback, object userState)
        {
            // ValidateUser uses the same enum result type as ValidateProjectToLoad, but it is
            // keyed by userId.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateUser", parameters);
            return this.InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult>("ValidateUser", typeof(TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userId parameter must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult> ValidateUser(System.Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("ValidateUser", parameters);
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult>)(this.InvokeOperation("ValidateUser", typeof(TeldeRex.RIA.Services.Web.Enum.PaymentValidationResult), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userName and userEmail parameters must not be null.
        /// </summary>
        public InvokeOperation<string> ValidateUserDataForSignUp(string userName, string userEmail, Action<InvokeOperation<string>> callback, object userState)
        {
            // Dictionary.Add accepts null values, so a null argument is not rejected at this step.
            // Whether it is rejected depends on ValidateMethod and the server.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("userEmail", userEmail);
            this.ValidateMethod("ValidateUserDataForSignUp", parameters);
            return this.InvokeOperation<string>("ValidateUserDataForSignUp", typeof(string), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userName and userEmail parameters must not be null.
        /// </summary>
        public InvokeOperation<string> ValidateUserDataForSignUp(string userName, string userEmail)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("userEmail", userEmail);
            this.ValidateMethod("ValidateUserDataForSignUp", parameters);
            // The string result arrives on the handle once the operation completes.
            return ((InvokeOperation<string>)(this.InvokeOperation("ValidateUserDataForSignUp", typeof(string), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The code parameter must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.UserDTO> ValifateSocialUser(string code, Action<InvokeOperation<TeldeRex.RIA.Services.Web.DTO.UserDTO>> callback, object userState)
        {
            // The operation name is passed exactly as "ValifateSocialUser". It has to equal the
            // server operation's name for both ValidateMethod and the invoke to find it, so it
            // cannot be respelled here alone.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("code", code);
            this.ValidateMethod("ValifateSocialUser", parameters);
            // The result is a UserDTO, read according to the type passed as the second argument.
            return this.InvokeOperation<TeldeRex.RIA.Services.Web.DTO.UserDTO>("ValifateSocialUser", typeof(TeldeRex.RIA.Services.Web.DTO.UserDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The code parameter must not be null.
        /// </summary>
        public InvokeOperation<TeldeRex.RIA.Services.Web.DTO.UserDTO> ValifateSocialUser(string code)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("code", code);
            this.ValidateMethod("ValifateSocialUser", parameters);
            // The caller gets the UserDTO from the handle's Value after completion.
            return ((InvokeOperation<TeldeRex.RIA.Services.Web.DTO.UserDTO>)(this.InvokeOperation("ValifateSocialUser", typeof(TeldeRex.RIA.Services.Web.DTO.UserDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The logSource and logName parameters must not be null.
        /// </summary>
        public InvokeOperation WindowsServiceStartCheck(string logSource, string logName, Action<InvokeOperation> callback, object userState)
        {
            // This operation returns nothing, and both string arguments are sent under their own
            // names.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("logSource", logSource);
            parameters.Add("logName", logName);
            this.ValidateMethod("WindowsServiceStartCheck", parameters);
            // typeof(void) tells the framework there is no value to read, so the non-generic
            // InvokeOperation reports only completion and any error.
            return this.InvokeOperation("WindowsServiceStartCheck", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The logSource and logName parameters must not be null.
        /// </summary>
        public InvokeOperation WindowsServiceStartCheck(string logSource, string logName)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("logSource", logSource);
            parameters.Add("logName", logName);
            this.ValidateMethod("WindowsServiceStartCheck", parameters);
            return ((InvokeOperation)(this.InvokeOperation("WindowsServiceStartCheck", typeof(void), parameters, true, null, null)));
        }
        
        /// <summary>
        /// The userId and notificationType parameters must not be null.
        /// </summary>
        public InvokeOperation WriteLogNotification(System.Guid userId, string notificationType, Action<InvokeOperation> callback, object userState)
        {
            // The Guid and the notificationType string are sent under the keys userId and
            // notificationType.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("notificationType", notificationType);
            this.ValidateMethod("WriteLogNotification", parameters);
            return this.InvokeOperation("WriteLogNotification", typeof(void), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// The userId and notificationType parameters must not be null.
        /// </summary>
        public InvokeOperation WriteLogNotification(System.Guid userId, string notificationType)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            parameters.Add("notificationType", notificationType);
            this.ValidateMethod("WriteLogNotification", parameters);
            // With no callback, the handle returned here is the only way to see whether the server
            // finished or failed.
            return ((InvokeOperation)(this.InvokeOperation("WriteLogNotification", typeof(void), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Creates a new instance of the DomainContext.
        /// </summary>
        protected override EntityContainer CreateEntityContainer()
        {
            // The base DomainContext obtains its entity container through this override, so each
            // context gets a container with the entity sets declared below.
            return new TeldeRexDomainContextEntityContainer();
        }
        
        /// <summary>
        /// Contains the set of <see cref="EntitySet"/> and <see cref="EntityQuery"/>
        /// properties exposed by the <see cref="TeldeRexDomainContext"/>.
        /// </summary>
        internal sealed class TeldeRexDomainContextEntityContainer : EntityContainer
        {
            /// <summary>
            /// Each CreateEntitySet call registers one entity type and fixes which client-side
            /// changes its set accepts. Any operation not listed makes the set refuse that kind of
            /// change.
            /// </summary>
            public TeldeRexDomainContextEntityContainer()
            {
                // All combines Add, Edit and Remove, so Account entities can be created, changed
                // and deleted on the client.
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Account>(EntitySetOperations.All);
                // None makes AnalyticByDate read-only on the client: entities can be loaded, but
                // none can be added, edited or removed.
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.AnalyticByDate>(EntitySetOperations.None);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.CollaborationSession>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.FTPSetting>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.FuturePlan>(EntitySetOperations.All);
                // Add | Edit combines two flags, so MetaTag entities can be added and edited but
                // not removed.
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.MetaTag>((EntitySetOperations.Add | EntitySetOperations.Edit));
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Module>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.OldUser>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.PaymentTransaction>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.PayPalTransaction>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.PricingFeature>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.PricingPeriod>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.PricingPlan>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.PricingPlanFeature>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Project>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Role>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Subscription>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Team>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.Template>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.TemplateCategory>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.TemporaryUser>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.User>(EntitySetOperations.All);
                this.CreateEntitySet<TeldeRex.RIA.Services.Web.UserSubscription>(EntitySetOperations.All);
            }
        }
    }
}
