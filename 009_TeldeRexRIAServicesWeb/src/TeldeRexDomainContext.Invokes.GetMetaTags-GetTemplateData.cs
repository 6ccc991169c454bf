#pragma warning disable 1591

namespace TeldeRex.RIA.Services.Web
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.Windows.Threading;
    using TeldeRex.RIA.Services.Web;
    using TeldeRex.RIA.Services.Web.Data;
    using TeldeRex.RIA.Services.Web.DTO;
    
    
    /// <summary>
    /// Represents the DomainContext corresponding to the 'TeldeRexDomainService' DomainService.
    /// </summary>
    public sealed partial class TeldeRexDomainContext : DomainContext
    {
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetMetaTags operation.
        /// </summary>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<IEnumerable<MetaTagListDTO>> GetMetaTags()
        {
            // ValidateMethod runs before the request is built. An unknown operation name or bad
            // parameters then throw here, synchronously, in the caller's stack, and no request is
            // sent. A null dictionary stands for an operation that takes no arguments.
            this.ValidateMethod("GetMetaTags", null);
            // The untyped InvokeOperation overload returns the non-generic base type, so the cast
            // to InvokeOperation<T> is needed. It relies on the requested return type being the
            // same T named in the cast. The fourth argument, true, is hasSideEffects, which in RIA
            // Services makes the call go as a POST rather than a cacheable GET. The two nulls mean
            // no callback and no user state. The caller watches Completed on the returned
            // operation instead.
            return ((InvokeOperation<IEnumerable<MetaTagListDTO>>)(this.InvokeOperation("GetMetaTags", typeof(IEnumerable<MetaTagListDTO>), null, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetNextTemplateId operation.
        /// </summary>
        /// <param name="queryObject">The value for the QueryObject parameter of this request.</param>
        /// <param name="templateId">The value for the templateId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<Nullable<int>> GetNextTemplateId(QueryObject queryObject, int templateId, Action<InvokeOperation<Nullable<int>>> callback, object userState)
        {
            // Parameters are passed by name, not by position, so the order in which keys are added
            // does not matter. Each key may be added only once, because Dictionary.Add throws on a
            // duplicate key.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This key is spelled "QueryObject" with a capital Q, while GetPrevTemplateId below
            // sends "queryObject". Each key must match the parameter name that the service
            // operation declares, character for character. Keep it as it stands unless the server
            // side is renamed too. The two overloads of this operation must stay in step with each
            // other.
            parameters.Add("QueryObject", queryObject);
            parameters.Add("templateId", templateId);
            // Validation sees the same dictionary that is later sent, so any parameter added after
            // this call would bypass client-side checks.
            this.ValidateMethod("GetNextTemplateId", parameters);
            // The generic overload needs no cast. The callback may be null, and it runs when the
            // operation completes, whether it succeeded or failed. The caller should check
            // HasError before reading Value. userState is handed back untouched on the operation
            // so the caller can match results to requests.
            return this.InvokeOperation<Nullable<int>>("GetNextTemplateId", typeof(Nullable<int>), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetNextTemplateId operation.
        /// </summary>
        /// <param name="queryObject">The value for the QueryObject parameter of this request.</param>
        /// <param name="templateId">The value for the templateId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<Nullable<int>> GetNextTemplateId(QueryObject queryObject, int templateId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This key must use the same spelling as the callback overload above, "QueryObject".
            // If the two overloads drifted apart, one of them would fail validation while the
            // other kept working.
            parameters.Add("QueryObject", queryObject);
            parameters.Add("templateId", templateId);
            this.ValidateMethod("GetNextTemplateId", parameters);
            // The result is a nullable int, so a Value of null is a valid outcome that the caller
            // must handle separately from an error. The same holds for GetPrevTemplateId.
            return ((InvokeOperation<Nullable<int>>)(this.InvokeOperation("GetNextTemplateId", typeof(Nullable<int>), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetPrevTemplateId operation.
        /// </summary>
        /// <param name="queryObject">The value for the queryObject parameter of this request.</param>
        /// <param name="templateId">The value for the templateId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<Nullable<int>> GetPrevTemplateId(QueryObject queryObject, int templateId, Action<InvokeOperation<Nullable<int>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Here the key is lower-case "queryObject", unlike the GetNextTemplateId overloads.
            // Each operation's keys are checked against its own server signature, so neither
            // spelling should be copied to the other without checking the service.
            parameters.Add("queryObject", queryObject);
            parameters.Add("templateId", templateId);
            this.ValidateMethod("GetPrevTemplateId", parameters);
            // The same Nullable<int> contract as GetNextTemplateId applies. A null Value is a
            // legitimate answer, not a failure.
            return this.InvokeOperation<Nullable<int>>("GetPrevTemplateId", typeof(Nullable<int>), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetPrevTemplateId operation.
        /// </summary>
        /// <param name="queryObject">The value for the queryObject parameter of this request.</param>
        /// <param name="templateId">The value for the templateId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<Nullable<int>> GetPrevTemplateId(QueryObject queryObject, int templateId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This key must stay identical to the callback overload above, lower-case
            // "queryObject".
            parameters.Add("queryObject", queryObject);
            parameters.Add("templateId", templateId);
            this.ValidateMethod("GetPrevTemplateId", parameters);
            return ((InvokeOperation<Nullable<int>>)(this.InvokeOperation("GetPrevTemplateId", typeof(Nullable<int>), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetPricingInfo operation.
        /// </summary>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<PricingDTO> GetPricingInfo(Action<InvokeOperation<PricingDTO>> callback, object userState)
        {
            // No arguments are sent, so null is passed instead of an empty dictionary, as in
            // GetMetaTags.
            this.ValidateMethod("GetPricingInfo", null);
            // With a callback, the result is delivered on completion. The returned operation can
            // still be used to cancel or to attach further handlers.
            return this.InvokeOperation<PricingDTO>("GetPricingInfo", typeof(PricingDTO), null, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetPricingInfo operation.
        /// </summary>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<PricingDTO> GetPricingInfo()
        {
            // This overload and the one above must use the same operation name and return type.
            // Both are validated against the same server signature.
            this.ValidateMethod("GetPricingInfo", null);
            return ((InvokeOperation<PricingDTO>)(this.InvokeOperation("GetPricingInfo", typeof(PricingDTO), null, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetProject operation.
        /// </summary>
        /// <param name="projectId">The value for the projectId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<ProjectItemDTO> GetProject(int projectId, Action<InvokeOperation<ProjectItemDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The id is boxed into the dictionary as an int. Its value is not range-checked on the
            // client, so zero or a negative id reaches the server as is.
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetProject", parameters);
            return this.InvokeOperation<ProjectItemDTO>("GetProject", typeof(ProjectItemDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetProject operation.
        /// </summary>
        /// <param name="projectId">The value for the projectId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<ProjectItemDTO> GetProject(int projectId)
        {
            // This mirrors the callback overload of GetProject. A change to the parameter name
            // must be made in both places.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetProject", parameters);
            return ((InvokeOperation<ProjectItemDTO>)(this.InvokeOperation("GetProject", typeof(ProjectItemDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetProjectData operation.
        /// </summary>
        /// <param name="projectId">The value for the projectId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<ProjectDataDTO> GetProjectData(int projectId, Action<InvokeOperation<ProjectDataDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This uses the same key name as GetProject, but it is validated separately against
            // the GetProjectData signature.
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetProjectData", parameters);
            return this.InvokeOperation<ProjectDataDTO>("GetProjectData", typeof(ProjectDataDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetProjectData operation.
        /// </summary>
        /// <param name="projectId">The value for the projectId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<ProjectDataDTO> GetProjectData(int projectId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetProjectData", parameters);
            return ((InvokeOperation<ProjectDataDTO>)(this.InvokeOperation("GetProjectData", typeof(ProjectDataDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetProjectsByUser operation.
        /// </summary>
        /// <param name="userId">The value for the userId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<IEnumerable<ProjectItemDTO>> GetProjectsByUser(Guid userId, Action<InvokeOperation<IEnumerable<ProjectItemDTO>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // A Guid is a value type, so it can never be null here. Guid.Empty is still accepted
            // and sent unchanged.
            parameters.Add("userId", userId);
            this.ValidateMethod("GetProjectsByUser", parameters);
            return this.InvokeOperation<IEnumerable<ProjectItemDTO>>("GetProjectsByUser", typeof(IEnumerable<ProjectItemDTO>), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetProjectsByUser operation.
        /// </summary>
        /// <param name="userId">The value for the userId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<IEnumerable<ProjectItemDTO>> GetProjectsByUser(Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("GetProjectsByUser", parameters);
            return ((InvokeOperation<IEnumerable<ProjectItemDTO>>)(this.InvokeOperation("GetProjectsByUser", typeof(IEnumerable<ProjectItemDTO>), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetPublicProjectData operation.
        /// </summary>
        /// <param name="link">The value for the link parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<ProjectDataDTO> GetPublicProjectData(string link, Action<InvokeOperation<ProjectDataDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // A null or empty link is not rejected on this side. Whether ValidateMethod objects
            // depends on the validation attributes declared on the operation.
            parameters.Add("link", link);
            this.ValidateMethod("GetPublicProjectData", parameters);
            // The public-link variant returns the same ProjectDataDTO type as GetProjectData, so
            // callers can share the handling of the result.
            return this.InvokeOperation<ProjectDataDTO>("GetPublicProjectData", typeof(ProjectDataDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetPublicProjectData operation.
        /// </summary>
        /// <param name="link">The value for the link parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<ProjectDataDTO> GetPublicProjectData(string link)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("link", link);
            this.ValidateMethod("GetPublicProjectData", parameters);
            return ((InvokeOperation<ProjectDataDTO>)(this.InvokeOperation("GetPublicProjectData", typeof(ProjectDataDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetSubscriptionsByProject operation.
        /// </summary>
        /// <param name="projectId">The value for the projectId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<SubscriptionDTO> GetSubscriptionsByProject(int projectId, Action<InvokeOperation<SubscriptionDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The return type is a single SubscriptionDTO, not a collection, despite the plural in
            // the operation name. Callers should read Value as one object that may be null.
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetSubscriptionsByProject", parameters);
            return this.InvokeOperation<SubscriptionDTO>("GetSubscriptionsByProject", typeof(SubscriptionDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetSubscriptionsByProject operation.
        /// </summary>
        /// <param name="projectId">The value for the projectId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<SubscriptionDTO> GetSubscriptionsByProject(int projectId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetSubscriptionsByProject", parameters);
            return ((InvokeOperation<SubscriptionDTO>)(this.InvokeOperation("GetSubscriptionsByProject", typeof(SubscriptionDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetSubscriptionsByUser operation.
        /// </summary>
        /// <param name="userId">The value for the userId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<UserSubscriptionDTO> GetSubscriptionsByUser(Guid userId, Action<InvokeOperation<UserSubscriptionDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // As with the project variant, a single UserSubscriptionDTO is returned rather than an
            // enumerable.
            parameters.Add("userId", userId);
            this.ValidateMethod("GetSubscriptionsByUser", parameters);
            return this.InvokeOperation<UserSubscriptionDTO>("GetSubscriptionsByUser", typeof(UserSubscriptionDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetSubscriptionsByUser operation.
        /// </summary>
        /// <param name="userId">The value for the userId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<UserSubscriptionDTO> GetSubscriptionsByUser(Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("GetSubscriptionsByUser", parameters);
            return ((InvokeOperation<UserSubscriptionDTO>)(this.InvokeOperation("GetSubscriptionsByUser", typeof(UserSubscriptionDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTeamsProjectsByUser operation.
        /// </summary>
        /// <param name="userId">The value for the userId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<IEnumerable<ProjectItemDTO>> GetTeamsProjectsByUser(Guid userId, Action<InvokeOperation<IEnumerable<ProjectItemDTO>>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // This goes to a different server operation from GetProjectsByUser, but it returns the
            // same item type. Results from both calls can be shown through the same view code.
            parameters.Add("userId", userId);
            this.ValidateMethod("GetTeamsProjectsByUser", parameters);
            return this.InvokeOperation<IEnumerable<ProjectItemDTO>>("GetTeamsProjectsByUser", typeof(IEnumerable<ProjectItemDTO>), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTeamsProjectsByUser operation.
        /// </summary>
        /// <param name="userId">The value for the userId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<IEnumerable<ProjectItemDTO>> GetTeamsProjectsByUser(Guid userId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("GetTeamsProjectsByUser", parameters);
            return ((InvokeOperation<IEnumerable<ProjectItemDTO>>)(this.InvokeOperation("GetTeamsProjectsByUser", typeof(IEnumerable<ProjectItemDTO>), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTemplateById operation.
        /// </summary>
        /// <param name="id">The value for the id parameter of this request.</param>
        /// <param name="size">The value for the size parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<TemplateItemDTO> GetTemplateById(int id, PreviewImageSize size, Action<InvokeOperation<TemplateItemDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Both id and size are sent. PreviewImageSize is an enum, so any integer cast to it
            // also gets through the client without complaint.
            parameters.Add("id", id);
            // Adding the enum parameter after the id has no effect on binding. Binding is by key
            // name only.
            parameters.Add("size", size);
            this.ValidateMethod("GetTemplateById", parameters);
            return this.InvokeOperation<TemplateItemDTO>("GetTemplateById", typeof(TemplateItemDTO), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTemplateById operation.
        /// </summary>
        /// <param name="id">The value for the id parameter of this request.</param>
        /// <param name="size">The value for the size parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<TemplateItemDTO> GetTemplateById(int id, PreviewImageSize size)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("id", id);
            parameters.Add("size", size);
            this.ValidateMethod("GetTemplateById", parameters);
            return ((InvokeOperation<TemplateItemDTO>)(this.InvokeOperation("GetTemplateById", typeof(TemplateItemDTO), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTemplateCategoryById operation.
        /// </summary>
        /// <param name="categoryId">The value for the categoryId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<string> GetTemplateCategoryById(Nullable<int> categoryId, Action<InvokeOperation<string>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Nullable<int> means a null category id is stored as a null entry, not left out. The
            // key is therefore always present when validation runs.
            parameters.Add("categoryId", categoryId);
            this.ValidateMethod("GetTemplateCategoryById", parameters);
            // The result is a plain string. A null Value can come back, so callers should test for
            // it before using it.
            return this.InvokeOperation<string>("GetTemplateCategoryById", typeof(string), parameters, true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTemplateCategoryById operation.
        /// </summary>
        /// <param name="categoryId">The value for the categoryId parameter of this request.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<string> GetTemplateCategoryById(Nullable<int> categoryId)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("categoryId", categoryId);
            this.ValidateMethod("GetTemplateCategoryById", parameters);
            return ((InvokeOperation<string>)(this.InvokeOperation("GetTemplateCategoryById", typeof(string), parameters, true, null, null)));
        }
        
        /// <summary>
        /// Invokes the TeldeRexDomainService.GetTemplateData operation.
        /// </summary>
        /// <param name="templateId">The value for the templateId parameter of this request.</param>
        /// <param name="callback">
        /// Optional. A callback method to invoke when the operation completes.
        /// </param>
        /// <param name="userState">An optional user-defined object to pass to the callback method.</param>
        /// <returns>An <see cref="InvokeOperation{T}" /> representing the result of the invoke operation.</returns>
        public InvokeOperation<TemplateDataDTO> GetTemplateData(int templateId, Action<InvokeOperation<TemplateDataDTO>> callback, object userState)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Only a callback overload exists here, so a caller that wants no callback passes null
            // for both callback and userState.
            parameters.Add("templateId", templateId);
            this.ValidateMethod("GetTemplateData", parameters);
            // The same hasSideEffects=true flag is used here as in every other call in this class,
            // so the request goes as a POST.
            return this.InvokeOperation<TemplateDataDTO>("GetTemplateData", typeof(TemplateDataDTO), parameters, true, callback, userState);
        }
    }
}
