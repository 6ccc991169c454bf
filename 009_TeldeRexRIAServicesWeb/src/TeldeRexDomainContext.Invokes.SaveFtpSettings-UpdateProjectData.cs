/*
 * Client-side wrappers that start calls to named operations on a RIA Services domain service. Each
 * method packs its arguments into a dictionary keyed by the server parameter names. It then has
 * the base DomainContext validate them with ValidateMethod and starts an asynchronous invoke,
 * returning the InvokeOperation handle at once rather than the result. Most operations appear
 * twice: one overload takes a completion callback and user state, and the other passes null for
 * both. Results typed bool, string or ProjectItemDTO are read from the handle's Value after
 * completion, while operations with no result use the non-generic handle.
 */
namespace TeldeRex.RIA.Services.Web
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using TeldeRex.RIA.Services.Web.DTO;


    /// <summary>
    /// The 'TeldeRexDomainContext' class.
    /// </summary>
    public sealed partial class TeldeRexDomainContext : DomainContext
    {
        #region Invoke methods

        /// <summary>
        /// The call returns before the server answers, so the bool is not yet known here. With no
        /// callback passed, the caller must subscribe to the returned operation's Completed event
        /// or check IsComplete before reading Value.
        /// </summary>
        public InvokeOperation<bool> SaveFtpSettings(int projectId, FtpSettingsDTO ftpSettings)
        {
            // Keys must spell the server operation's parameter names exactly, because the
            // arguments are passed by name rather than by position. A misspelled key means the
            // parameter is not matched.
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("projectId", projectId);
            __parameters.Add("ftpSettings", ftpSettings);
            // Validation runs before any request is built. An argument that breaks the operation's
            // validation rules throws here, synchronously, and nothing is sent.
            this.ValidateMethod("SaveFtpSettings", __parameters);
            // The arguments are, in order: the server operation name, the return type used to read
            // the response, the named parameters, true to mark the call as changing server state,
            // and null for both callback and user state.
            return this.InvokeOperation<bool>("SaveFtpSettings", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// The callback runs once the operation finishes, whether it succeeded or failed, so it
        /// should check HasError before using Value. userState comes back unchanged on the
        /// operation's UserState, which lets one shared callback tell several calls apart.
        /// </summary>
        public InvokeOperation<bool> SaveInvoiceHistory(InvoiceDTO invoiceDTO, Action<InvokeOperation<bool>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("invoiceDTO", invoiceDTO);
            // This overload and the next each build their own dictionary and repeat the operation
            // name. A rename or added parameter must be made in both, or the two overloads will
            // call different server signatures.
            this.ValidateMethod("SaveInvoiceHistory", __parameters);
            return this.InvokeOperation<bool>("SaveInvoiceHistory", typeof(bool), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Without a callback, completion is observed only through the returned handle. The request
        /// is still sent even if the handle is discarded.
        /// </summary>
        public InvokeOperation<bool> SaveInvoiceHistory(InvoiceDTO invoiceDTO)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("invoiceDTO", invoiceDTO);
            this.ValidateMethod("SaveInvoiceHistory", __parameters);
            return this.InvokeOperation<bool>("SaveInvoiceHistory", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// The whole UserDTO travels as a single parameter under the key "userDTO". Its contents
        /// reach the server only when the operation is sent, not when this method returns.
        /// </summary>
        public InvokeOperation<bool> SaveUserChanges(UserDTO userDTO, Action<InvokeOperation<bool>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userDTO", userDTO);
            this.ValidateMethod("SaveUserChanges", __parameters);
            return this.InvokeOperation<bool>("SaveUserChanges", typeof(bool), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Same request as the callback overload above, with null callback and user state. Calling
        /// both sends two separate requests.
        /// </summary>
        public InvokeOperation<bool> SaveUserChanges(UserDTO userDTO)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userDTO", userDTO);
            this.ValidateMethod("SaveUserChanges", __parameters);
            return this.InvokeOperation<bool>("SaveUserChanges", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// userId is a Guid value type, so it can never be null. Whatever value is passed goes into
        /// the dictionary as it is.
        /// </summary>
        public InvokeOperation<bool> SendConfirmationEmail(Guid userId, Action<InvokeOperation<bool>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userId", userId);
            // The validation key "SendConfirmationEmail" must match the string passed to
            // InvokeOperation on the next line, or validation and invocation refer to different
            // operations.
            this.ValidateMethod("SendConfirmationEmail", __parameters);
            return this.InvokeOperation<bool>("SendConfirmationEmail", typeof(bool), __parameters, true, callback, userState);
        }

        public InvokeOperation<bool> SendConfirmationEmail(Guid userId)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userId", userId);
            this.ValidateMethod("SendConfirmationEmail", __parameters);
            return this.InvokeOperation<bool>("SendConfirmationEmail", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// The server operation returns nothing, so this uses the non-generic InvokeOperation.
        /// There is no Value to read, and success or failure shows only through completion and the
        /// operation's Error.
        /// </summary>
        public InvokeOperation SetAccountPaymentInfo(int accountId, PaidUserInfoDTO info, Action<InvokeOperation> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("accountId", accountId);
            __parameters.Add("info", info);
            this.ValidateMethod("SetAccountPaymentInfo", __parameters);
            // typeof(void) tells the framework that no return value is expected from the response.
            return this.InvokeOperation("SetAccountPaymentInfo", typeof(void), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Callback-free form of the payment-info call. The caller learns about a failure only by
        /// inspecting the returned handle.
        /// </summary>
        public InvokeOperation SetAccountPaymentInfo(int accountId, PaidUserInfoDTO info)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("accountId", accountId);
            __parameters.Add("info", info);
            this.ValidateMethod("SetAccountPaymentInfo", __parameters);
            return this.InvokeOperation("SetAccountPaymentInfo", typeof(void), __parameters, true, null, null);
        }

        /// <summary>
        /// Both arguments are value types, so neither can be null. false for isSubscribed is sent
        /// as an ordinary value, not as an absent one.
        /// </summary>
        public InvokeOperation SetAccountSubscription(int accountId, bool isSubscribed, Action<InvokeOperation> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("accountId", accountId);
            __parameters.Add("isSubscribed", isSubscribed);
            this.ValidateMethod("SetAccountSubscription", __parameters);
            // Like SetAccountPaymentInfo, this is a void operation, so the callback gets a
            // non-generic InvokeOperation with no result value.
            return this.InvokeOperation("SetAccountSubscription", typeof(void), __parameters, true, callback, userState);
        }

        public InvokeOperation SetAccountSubscription(int accountId, bool isSubscribed)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("accountId", accountId);
            __parameters.Add("isSubscribed", isSubscribed);
            this.ValidateMethod("SetAccountSubscription", __parameters);
            return this.InvokeOperation("SetAccountSubscription", typeof(void), __parameters, true, null, null);
        }

        /// <summary>
        /// The bool result comes back in Value once the callback fires. pricingPlanId is passed
        /// with no range check in this method, so any checking happens in ValidateMethod or on the
        /// server.
        /// </summary>
        public InvokeOperation<bool> SetPricingPlan(Guid userId, int pricingPlanId, Action<InvokeOperation<bool>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userId", userId);
            __parameters.Add("pricingPlanId", pricingPlanId);
            this.ValidateMethod("SetPricingPlan", __parameters);
            return this.InvokeOperation<bool>("SetPricingPlan", typeof(bool), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Callback-free form. Value holds default(bool), which is false, until the operation
        /// completes, so an early read cannot be told apart from a false answer.
        /// </summary>
        public InvokeOperation<bool> SetPricingPlan(Guid userId, int pricingPlanId)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userId", userId);
            __parameters.Add("pricingPlanId", pricingPlanId);
            this.ValidateMethod("SetPricingPlan", __parameters);
            return this.InvokeOperation<bool>("SetPricingPlan", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// The string result is available only after completion. Until then Value holds
        /// default(string), which is null.
        /// </summary>
        public InvokeOperation<string> Share(int projectId, Action<InvokeOperation<string>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("projectId", projectId);
            this.ValidateMethod("Share", __parameters);
            return this.InvokeOperation<string>("Share", typeof(string), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Same request without a callback. A null Value before IsComplete is true does not mean
        /// the server returned null.
        /// </summary>
        public InvokeOperation<string> Share(int projectId)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("projectId", projectId);
            this.ValidateMethod("Share", __parameters);
            return this.InvokeOperation<string>("Share", typeof(string), __parameters, true, null, null);
        }

        /// <summary>
        /// Four parameters are sent by name, so their order in the dictionary does not change the
        /// call. The same four keys must stay identical in the overload below.
        /// </summary>
        public InvokeOperation<string> ShareMockup(string username, string userComment, System.Collections.Generic.IEnumerable<string> receiverList, int projectId, Action<InvokeOperation<string>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("username", username);
            __parameters.Add("userComment", userComment);
            __parameters.Add("receiverList", receiverList);
            __parameters.Add("projectId", projectId);
            // ValidateMethod checks all four parameters together. A failing username, userComment
            // or receiverList throws before projectId is even considered by the server.
            this.ValidateMethod("ShareMockup", __parameters);
            return this.InvokeOperation<string>("ShareMockup", typeof(string), __parameters, true, callback, userState);
        }

        public InvokeOperation<string> ShareMockup(string username, string userComment, System.Collections.Generic.IEnumerable<string> receiverList, int projectId)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("username", username);
            __parameters.Add("userComment", userComment);
            __parameters.Add("receiverList", receiverList);
            __parameters.Add("projectId", projectId);
            this.ValidateMethod("ShareMockup", __parameters);
            return this.InvokeOperation<string>("ShareMockup", typeof(string), __parameters, true, null, null);
        }

        /// <summary>
        /// Differs from ShareMockup only in sending raw projectData bytes under the key
        /// "projectData" instead of a project id. The server receives the byte array as part of the
        /// request.
        /// </summary>
        public InvokeOperation<string> ShareMockupData(string username, string userComment, System.Collections.Generic.IEnumerable<string> receiverList, byte[] projectData, Action<InvokeOperation<string>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("username", username);
            __parameters.Add("userComment", userComment);
            __parameters.Add("receiverList", receiverList);
            __parameters.Add("projectData", projectData);
            this.ValidateMethod("ShareMockupData", __parameters);
            return this.InvokeOperation<string>("ShareMockupData", typeof(string), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Callback-free form of ShareMockupData. The string result must be read from the returned
        /// handle after completion.
        /// </summary>
        public InvokeOperation<string> ShareMockupData(string username, string userComment, System.Collections.Generic.IEnumerable<string> receiverList, byte[] projectData)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("username", username);
            __parameters.Add("userComment", userComment);
            __parameters.Add("receiverList", receiverList);
            __parameters.Add("projectData", projectData);
            this.ValidateMethod("ShareMockupData", __parameters);
            return this.InvokeOperation<string>("ShareMockupData", typeof(string), __parameters, true, null, null);
        }

        /// <summary>
        /// Sends the user id and a name, and returns a bool through Value when the callback fires.
        /// </summary>
        public InvokeOperation<bool> StartTrial(Guid userId, string name, Action<InvokeOperation<bool>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userId", userId);
            __parameters.Add("name", name);
            this.ValidateMethod("StartTrial", __parameters);
            return this.InvokeOperation<bool>("StartTrial", typeof(bool), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Callback-free form. As with the other bool operations, Value is false until completion,
        /// so check IsComplete and HasError first.
        /// </summary>
        public InvokeOperation<bool> StartTrial(Guid userId, string name)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("userId", userId);
            __parameters.Add("name", name);
            this.ValidateMethod("StartTrial", __parameters);
            return this.InvokeOperation<bool>("StartTrial", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// Only the project id is sent. The bool result arrives through the callback's operation.
        /// </summary>
        public InvokeOperation<bool> UnzipArchive(int projectId, Action<InvokeOperation<bool>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("projectId", projectId);
            this.ValidateMethod("UnzipArchive", __parameters);
            return this.InvokeOperation<bool>("UnzipArchive", typeof(bool), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Same request with no callback or user state.
        /// </summary>
        public InvokeOperation<bool> UnzipArchive(int projectId)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("projectId", projectId);
            this.ValidateMethod("UnzipArchive", __parameters);
            return this.InvokeOperation<bool>("UnzipArchive", typeof(bool), __parameters, true, null, null);
        }

        /// <summary>
        /// A void operation taking three named parameters. status is a plain int that this method
        /// passes through with no check of its range.
        /// </summary>
        public InvokeOperation UpdatePayPalTransaction(int accountId, string trackId, int status, Action<InvokeOperation> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("accountId", accountId);
            __parameters.Add("trackId", trackId);
            __parameters.Add("status", status);
            this.ValidateMethod("UpdatePayPalTransaction", __parameters);
            // No result type, so completion and Error on the returned handle are the only outcome
            // the caller sees.
            return this.InvokeOperation("UpdatePayPalTransaction", typeof(void), __parameters, true, callback, userState);
        }

        /// <summary>
        /// Callback-free form of the transaction update. The keys must stay identical to the
        /// overload above.
        /// </summary>
        public InvokeOperation UpdatePayPalTransaction(int accountId, string trackId, int status)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("accountId", accountId);
            __parameters.Add("trackId", trackId);
            __parameters.Add("status", status);
            this.ValidateMethod("UpdatePayPalTransaction", __parameters);
            return this.InvokeOperation("UpdatePayPalTransaction", typeof(void), __parameters, true, null, null);
        }

        /// <summary>
        /// Returns a ProjectItemDTO rather than a simple type. The typeof(ProjectItemDTO) passed
        /// below must match the generic argument so the response is read into that type.
        /// </summary>
        public InvokeOperation<ProjectItemDTO> UpdateProjectData(int projectId, byte[] data, string comment, Action<InvokeOperation<ProjectItemDTO>> callback, object userState)
        {
            global::System.Collections.Generic.Dictionary<string, object> __parameters = new global::System.Collections.Generic.Dictionary<string, object>();
            __parameters.Add("projectId", projectId);
            __parameters.Add("data", data);
            __parameters.Add("comment", comment);
            this.ValidateMethod("UpdateProjectData", __parameters);
            // The callback receives an InvokeOperation<ProjectItemDTO> whose Value is null until
            // the operation has completed without error.
            return this.InvokeOperation<ProjectItemDTO>("UpdateProjectData", typeof(ProjectItemDTO), __parameters, true, callback, userState);
        }
        #endregion
    }
}
