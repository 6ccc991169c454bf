namespace TeldeRex.RIA.Services.Web {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Linq;
    using System.ServiceModel.DomainServices.Client;

    /// <summary>
    /// The 'TeldeRexDomainContext' class.
    /// </summary>
    /// <remarks>
    /// Contains the client proxy methods for invoking server-side API operations.
    /// </remarks>
    public sealed partial class TeldeRexDomainContext : DomainContext {
        
        /// <summary>
        /// Invokes the CreateNewUser operation.
        /// </summary>
        /// <param name="userName">
        /// The 'userName' value.
        /// </param>
        /// <param name="password">
        /// The 'password' value.
        /// </param>
        /// <param name="email">
        /// The 'email' value.
        /// </param>
        /// <param name="isSubscribed">
        /// The 'isSubscribed' value.
        /// </param>
        /// <param name="sendConfirmation">
        /// The 'sendConfirmation' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.UserDTO> CreateNewUser(string userName, string password, string email, bool isSubscribed, bool sendConfirmation, Action<InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.UserDTO>> callback, object userState) {
            // Each key must match the server operation's parameter name exactly, including case. A
            // renamed or misspelled key means the argument is not bound on the server. Each Add
            // here uses a distinct key, because Dictionary.Add throws on a duplicate key.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            parameters.Add("email", email);
            parameters.Add("isSubscribed", isSubscribed);
            parameters.Add("sendConfirmation", sendConfirmation);
            // ValidateMethod runs before InvokeOperation, so a validation failure throws on the
            // calling thread and no request is sent. Moving it after the invoke would let an
            // invalid request reach the server.
            this.ValidateMethod("CreateNewUser", parameters);
            // hasSideEffects is true, so WCF RIA Services sends the call as a POST rather than a
            // cacheable GET. The plain-text password therefore travels in the request body, not
            // the query string.
            return this.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.UserDTO>("CreateNewUser", typeof(global::TeldeRex.RIA.Services.Web.DTO.UserDTO), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the CreateNewUser operation.
        /// </summary>
        /// <param name="userName">
        /// The 'userName' value.
        /// </param>
        /// <param name="password">
        /// The 'password' value.
        /// </param>
        /// <param name="email">
        /// The 'email' value.
        /// </param>
        /// <param name="isSubscribed">
        /// The 'isSubscribed' value.
        /// </param>
        /// <param name="sendConfirmation">
        /// The 'sendConfirmation' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.UserDTO> CreateNewUser(string userName, string password, string email, bool isSubscribed, bool sendConfirmation) {
            // This overload builds the same dictionary as the callback version. The two must be
            // kept in step, or the two call forms would send different arguments to the same
            // operation.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userName", userName);
            parameters.Add("password", password);
            parameters.Add("email", email);
            parameters.Add("isSubscribed", isSubscribed);
            parameters.Add("sendConfirmation", sendConfirmation);
            this.ValidateMethod("CreateNewUser", parameters);
            // Without a callback, completion and errors surface only through the returned
            // InvokeOperation. If HasError is set and the caller never calls MarkErrorAsHandled,
            // the framework rethrows the error.
            return base.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.UserDTO>("CreateNewUser", typeof(global::TeldeRex.RIA.Services.Web.DTO.UserDTO), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the CreateProject operation.
        /// </summary>
        /// <param name="projectName">
        /// The 'projectName' value.
        /// </param>
        /// <param name="userId">
        /// The 'userId' value.
        /// </param>
        /// <param name="projectData">
        /// The 'projectData' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> CreateProject(string projectName, System.Guid userId, byte[] projectData, Action<InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectName", projectName);
            // A Guid is a value type and can never be null. Guid.Empty still passes this
            // client-side step unchanged.
            parameters.Add("userId", userId);
            // The whole byte array is serialized into the request in one piece, so request size
            // grows with the project size. A null array is allowed into the dictionary, and
            // whether it is accepted is decided by ValidateMethod and the server.
            parameters.Add("projectData", projectData);
            this.ValidateMethod("CreateProject", parameters);
            return this.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>("CreateProject", typeof(global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the CreateProject operation.
        /// </summary>
        /// <param name="projectName">
        /// The 'projectName' value.
        /// </param>
        /// <param name="userId">
        /// The 'userId' value.
        /// </param>
        /// <param name="projectData">
        /// The 'projectData' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO> CreateProject(string projectName, System.Guid userId, byte[] projectData) {
            // The key order mirrors the callback overload. Validation and binding go by key name,
            // not by position.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectName", projectName);
            parameters.Add("userId", userId);
            parameters.Add("projectData", projectData);
            this.ValidateMethod("CreateProject", parameters);
            return base.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO>("CreateProject", typeof(global::TeldeRex.RIA.Services.Web.DTO.ProjectItemDTO), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the DeleteMetaTag operation.
        /// </summary>
        /// <param name="id">
        /// The 'id' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation DeleteMetaTag(int id, Action<InvokeOperation> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The int id is boxed into the dictionary. Its value is not range-checked here, so
            // zero or negative ids reach ValidateMethod and the server unchanged.
            parameters.Add("id", id);
            this.ValidateMethod("DeleteMetaTag", parameters);
            // The server operation returns nothing, so typeof(void) is passed and the non-generic
            // InvokeOperation is used. Success is read from HasError alone, because there is no
            // Value to inspect.
            return this.InvokeOperation("DeleteMetaTag", typeof(void), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the DeleteMetaTag operation.
        /// </summary>
        /// <param name="id">
        /// The 'id' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation DeleteMetaTag(int id) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("id", id);
            this.ValidateMethod("DeleteMetaTag", parameters);
            return this.InvokeOperation("DeleteMetaTag", typeof(void), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the DeleteProject operation.
        /// </summary>
        /// <param name="projectId">
        /// The 'projectId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<bool> DeleteProject(int projectId, Action<InvokeOperation<bool>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // projectId is an int, while the user key elsewhere is a Guid, so project and user
            // identifiers cannot be swapped between these calls.
            parameters.Add("projectId", projectId);
            this.ValidateMethod("DeleteProject", parameters);
            // The bool result comes back in Value once the operation completes. Before completion
            // Value holds the default, false, so it must not be read early as a failed delete.
            return this.InvokeOperation<bool>("DeleteProject", typeof(bool), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the DeleteProject operation.
        /// </summary>
        /// <param name="projectId">
        /// The 'projectId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<bool> DeleteProject(int projectId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("projectId", projectId);
            this.ValidateMethod("DeleteProject", parameters);
            return base.InvokeOperation<bool>("DeleteProject", typeof(bool), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the DeleteSubVersion operation.
        /// </summary>
        /// <param name="subVersionId">
        /// The 'subVersionId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<bool> DeleteSubVersion(int subVersionId, Action<InvokeOperation<bool>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Deleting a sub-version uses its own id space, separate from projectId.
            parameters.Add("subVersionId", subVersionId);
            this.ValidateMethod("DeleteSubVersion", parameters);
            return this.InvokeOperation<bool>("DeleteSubVersion", typeof(bool), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the DeleteSubVersion operation.
        /// </summary>
        /// <param name="subVersionId">
        /// The 'subVersionId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<bool> DeleteSubVersion(int subVersionId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("subVersionId", subVersionId);
            this.ValidateMethod("DeleteSubVersion", parameters);
            return base.InvokeOperation<bool>("DeleteSubVersion", typeof(bool), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the DeleteUser operation.
        /// </summary>
        /// <param name="userId">
        /// The 'userId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation DeleteUser(System.Guid userId, Action<InvokeOperation> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("DeleteUser", parameters);
            // DeleteUser has no result value. Completion without HasError is the only sign the
            // call went through.
            return this.InvokeOperation("DeleteUser", typeof(void), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the DeleteUser operation.
        /// </summary>
        /// <param name="userId">
        /// The 'userId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation DeleteUser(System.Guid userId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("userId", userId);
            this.ValidateMethod("DeleteUser", parameters);
            return this.InvokeOperation("DeleteUser", typeof(void), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetAllInvoiceDataForAccount operation.
        /// </summary>
        /// <param name="accountId">
        /// The 'accountId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>> GetAllInvoiceDataForAccount(int accountId, Action<InvokeOperation<IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("accountId", accountId);
            this.ValidateMethod("GetAllInvoiceDataForAccount", parameters);
            // The declared type is IEnumerable of InvoiceDTO. An account with no invoices can come
            // back as an empty sequence, so callers should handle zero items without assuming the
            // first element exists.
            return this.InvokeOperation<IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>>("GetAllInvoiceDataForAccount", typeof(IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetAllInvoiceDataForAccount operation.
        /// </summary>
        /// <param name="accountId">
        /// The 'accountId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>> GetAllInvoiceDataForAccount(int accountId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("accountId", accountId);
            this.ValidateMethod("GetAllInvoiceDataForAccount", parameters);
            return base.InvokeOperation<IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>>("GetAllInvoiceDataForAccount", typeof(IEnumerable<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetAppSetting operation.
        /// </summary>
        /// <param name="settingKey">
        /// The 'settingKey' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<string> GetAppSetting(string settingKey, Action<InvokeOperation<string>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("settingKey", settingKey);
            this.ValidateMethod("GetAppSetting", parameters);
            // A missing setting yields whatever the server returns for that key, possibly null.
            // Callers should check Value for null before using it.
            return this.InvokeOperation<string>("GetAppSetting", typeof(string), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetAppSetting operation.
        /// </summary>
        /// <param name="settingKey">
        /// The 'settingKey' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<string> GetAppSetting(string settingKey) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("settingKey", settingKey);
            this.ValidateMethod("GetAppSetting", parameters);
            return base.InvokeOperation<string>("GetAppSetting", typeof(string), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetChatUserBydLogin operation.
        /// </summary>
        /// <param name="login">
        /// The 'login' value.
        /// </param>
        /// <param name="projectId">
        /// The 'projectId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO> GetChatUserBydLogin(string login, int projectId, Action<InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("login", login);
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetChatUserBydLogin", parameters);
            // Both login and projectId are sent together, so the same login can resolve to
            // different chat users for different projects.
            return this.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO>("GetChatUserBydLogin", typeof(global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetChatUserBydLogin operation.
        /// </summary>
        /// <param name="login">
        /// The 'login' value.
        /// </param>
        /// <param name="projectId">
        /// The 'projectId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO> GetChatUserBydLogin(string login, int projectId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The keys repeat those of the callback overload. Renaming one side only would make
            // the two overloads bind differently on the server.
            parameters.Add("login", login);
            parameters.Add("projectId", projectId);
            this.ValidateMethod("GetChatUserBydLogin", parameters);
            return base.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO>("GetChatUserBydLogin", typeof(global::TeldeRex.RIA.Services.Web.DTO.ChatUserDTO), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetExpirationTime operation.
        /// </summary>
        /// <param name="expirationDate">
        /// The 'expirationDate' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<System.Nullable<System.TimeSpan>> GetExpirationTime(System.Nullable<System.DateTime> expirationDate, Action<InvokeOperation<System.Nullable<System.TimeSpan>>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // The parameter is a nullable DateTime and may be null. A null value is still added
            // under its key so the server receives the parameter explicitly.
            parameters.Add("expirationDate", expirationDate);
            this.ValidateMethod("GetExpirationTime", parameters);
            // The result is a nullable TimeSpan, so Value can be null even when HasError is false.
            // Callers must check HasValue before using it.
            return this.InvokeOperation<System.Nullable<System.TimeSpan>>("GetExpirationTime", typeof(System.Nullable<System.TimeSpan>), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetExpirationTime operation.
        /// </summary>
        /// <param name="expirationDate">
        /// The 'expirationDate' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<System.Nullable<System.TimeSpan>> GetExpirationTime(System.Nullable<System.DateTime> expirationDate) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Null reaches the server the same way as in the callback overload.
            parameters.Add("expirationDate", expirationDate);
            this.ValidateMethod("GetExpirationTime", parameters);
            return base.InvokeOperation<System.Nullable<System.TimeSpan>>("GetExpirationTime", typeof(System.Nullable<System.TimeSpan>), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetInvoiceDataById operation.
        /// </summary>
        /// <param name="invoiceId">
        /// The 'invoiceId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO> GetInvoiceDataById(System.Guid invoiceId, Action<InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("invoiceId", invoiceId);
            this.ValidateMethod("GetInvoiceDataById", parameters);
            // invoiceId is a Guid, while GetAllInvoiceDataForAccount keys on an int accountId. The
            // two lookups use different identifier types and are not interchangeable.
            return this.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>("GetInvoiceDataById", typeof(global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetInvoiceDataById operation.
        /// </summary>
        /// <param name="invoiceId">
        /// The 'invoiceId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO> GetInvoiceDataById(System.Guid invoiceId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("invoiceId", invoiceId);
            this.ValidateMethod("GetInvoiceDataById", parameters);
            return base.InvokeOperation<global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO>("GetInvoiceDataById", typeof(global::TeldeRex.RIA.Services.Web.DTO.InvoiceDTO), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetLastPayPalTransactionStatus operation.
        /// </summary>
        /// <param name="accountId">
        /// The 'accountId' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<int> GetLastPayPalTransactionStatus(int accountId, Action<InvokeOperation<int>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("accountId", accountId);
            this.ValidateMethod("GetLastPayPalTransactionStatus", parameters);
            // The status comes back as a raw int and is not mapped to any named values in this
            // class. Its meaning is defined by the server.
            return this.InvokeOperation<int>("GetLastPayPalTransactionStatus", typeof(int), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetLastPayPalTransactionStatus operation.
        /// </summary>
        /// <param name="accountId">
        /// The 'accountId' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<int> GetLastPayPalTransactionStatus(int accountId) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("accountId", accountId);
            this.ValidateMethod("GetLastPayPalTransactionStatus", parameters);
            return base.InvokeOperation<int>("GetLastPayPalTransactionStatus", typeof(int), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetMetaTag operation.
        /// </summary>
        /// <param name="page">
        /// The 'page' value.
        /// </param>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.MetaTagDTO> GetMetaTag(string page, Action<InvokeOperation<global::TeldeRex.RIA.Services.Web.MetaTagDTO>> callback, object userState) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // page is sent as given, with no trimming or case change on the client. Any matching
            // rule is applied by the server.
            parameters.Add("page", page);
            this.ValidateMethod("GetMetaTag", parameters);
            // MetaTagDTO is referenced through global:: with its namespace, unlike the other
            // DTOs under TeldeRex.RIA.Services.Web.DTO. The typeof here and the generic
            // argument must name the same type, or the result cannot be cast to the declared
            // return type.
            return this.InvokeOperation<global::TeldeRex.RIA.Services.Web.MetaTagDTO>("GetMetaTag", typeof(MetaTagDTO), parameters, /* hasSideEffects */ true, callback, userState);
        }
        
        /// <summary>
        /// Invokes the GetMetaTag operation.
        /// </summary>
        /// <param name="page">
        /// The 'page' value.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<global::TeldeRex.RIA.Services.Web.MetaTagDTO> GetMetaTag(string page) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("page", page);
            this.ValidateMethod("GetMetaTag", parameters);
            // This overload has no callback, so the caller must watch the returned operation's
            // Completed event or poll IsComplete before reading Value. Value is not available
            // until the server replies.
            return base.InvokeOperation<global::TeldeRex.RIA.Services.Web.MetaTagDTO>("GetMetaTag", typeof(MetaTagDTO), parameters, /* hasSideEffects */ true, /* callback */ null, /* state */ null);
        }
        
        /// <summary>
        /// Invokes the GetMetaTags operation.
        /// </summary>
        /// <param name="callback">
        /// Called after the InvokeOperation operation has completed and the results are available.
        /// </param>
        /// <param name="userState">
        /// The value to pass to the callback. It can be null.
        /// </param>
        /// <returns>
        /// Encapsulates an InvokeOperation returned from the server.
        /// </returns>
        public InvokeOperation<IEnumerable<MetaTagListDTO>> GetMetaTags(Action<InvokeOperation<IEnumerable<MetaTagListDTO>>> callback, object userState) {
            
            // GetMetaTags takes no arguments, so null stands in for the parameter dictionary in
            // both the validation call and the invocation. An empty dictionary is not used here,
            // and the server operation is matched by name alone.
            this.ValidateMethod("GetMetaTags", /* parameters */ null);
            // The result is typed as a sequence of MetaTagListDTO, not MetaTagDTO. Callers that
            // need one page's tag use GetMetaTag instead.
            return this.InvokeOperation<IEnumerable<MetaTagListDTO>>("GetMetaTags", typeof(IEnumerable<MetaTagListDTO>), /* parameters */ null, /* hasSideEffects */ true, callback, userState);
        }
    }
}
