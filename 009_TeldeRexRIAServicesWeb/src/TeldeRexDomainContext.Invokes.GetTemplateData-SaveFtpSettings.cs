using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel.DomainServices.Client;
using System.Collections;
using System.Linq.Expressions;
using TeldeRex.RIA.Services.Web.DTO;
using TeldeRex.RIA.Services.Web.Data;


namespace TeldeRex.RIA.Services.Web {
    public sealed partial class TeldeRexDomainContext : DomainContext {
    /// <summary>
    /// Invokes the GetTemplateData operation.
    /// </summary>
    /// <param name="templateId">The value for the templateId parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<TemplateDataDTO> GetTemplateData(int templateId) {
        // This overload takes no callback or user state and passes null for both. The caller reads
        // the result from the returned operation's Completed event or Value once it completes.
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // The dictionary key must match the server operation's parameter name exactly, including
        // case. A misspelt key is not caught by the compiler and will fail validation or binding.
        paramValues.Add("templateId", templateId);
        // ValidateMethod checks the values against the operation's metadata and throws before any
        // request is made. Nothing reaches the server if a value fails validation, so it must stay
        // ahead of InvokeOperation.
        this.ValidateMethod("GetTemplateData", paramValues);
        // hasSideEffects is true even though this only reads data. In WCF RIA Services, such calls
        // go out as POST rather than GET, so the browser and proxies do not cache their responses.
        // Changing this flag changes how every call below is sent.
        return this.InvokeOperation<TemplateDataDTO>("GetTemplateData", typeof(TemplateDataDTO), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetTemplateImage operation.
    /// </summary>
    /// <param name="templateId">The value for the templateId parameter of the operation.</param>
    /// <param name="size">The value for the size parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<TemplateImageDTO> GetTemplateImage(int templateId, PreviewImageSize size, Action<InvokeOperation<TemplateImageDTO>> callback, object userState) {
        // Each call builds a new parameter dictionary. Add would throw on a duplicate key, so each
        // parameter name may appear only once.
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("templateId", templateId);
        // The enum value is sent as it is, so the client and server must agree on the
        // PreviewImageSize members.
        paramValues.Add("size", size);
        this.ValidateMethod("GetTemplateImage", paramValues);
        // The callback and userState are handed to the operation unchanged, and the callback runs
        // on completion whether the call succeeded or failed. It should check HasError before
        // reading Value.
        return this.InvokeOperation<TemplateImageDTO>("GetTemplateImage", typeof(TemplateImageDTO), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetTemplateImage operation.
    /// </summary>
    /// <param name="templateId">The value for the templateId parameter of the operation.</param>
    /// <param name="size">The value for the size parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<TemplateImageDTO> GetTemplateImage(int templateId, PreviewImageSize size) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("templateId", templateId);
        paramValues.Add("size", size);
        this.ValidateMethod("GetTemplateImage", paramValues);
        return this.InvokeOperation<TemplateImageDTO>("GetTemplateImage", typeof(TemplateImageDTO), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetTemplateList operation.
    /// </summary>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<IEnumerable<TemplateItemDTO>> GetTemplateList(Action<InvokeOperation<IEnumerable<TemplateItemDTO>>> callback, object userState) {
        // This operation takes no parameters, so null stands in for the parameter dictionary in
        // both validation and invocation.
        this.ValidateMethod("GetTemplateList", null);
        // The declared return type must match the generic argument. The server result is
        // deserialized as a sequence of TemplateItemDTO, and it may be empty.
        return this.InvokeOperation<IEnumerable<TemplateItemDTO>>("GetTemplateList", typeof(IEnumerable<TemplateItemDTO>), null, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetTemplateList operation.
    /// </summary>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<IEnumerable<TemplateItemDTO>> GetTemplateList() {
        this.ValidateMethod("GetTemplateList", null);
        return this.InvokeOperation<IEnumerable<TemplateItemDTO>>("GetTemplateList", typeof(IEnumerable<TemplateItemDTO>), null, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetTemplateListByCondition operation.
    /// </summary>
    /// <param name="queryObject">The value for the queryObject parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<IEnumerable<TemplateItemDTO>> GetTemplateListByCondition(QueryObject queryObject, Action<InvokeOperation<IEnumerable<TemplateItemDTO>>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // The whole QueryObject is serialized and sent as one parameter. Its members must be
        // serializable for RIA Services, or the call fails before reaching the server.
        paramValues.Add("queryObject", queryObject);
        this.ValidateMethod("GetTemplateListByCondition", paramValues);
        // The list and its count come from separate calls. If data changes between them, the count
        // from GetTemplateListCountByCondition may not match the length of this list.
        return this.InvokeOperation<IEnumerable<TemplateItemDTO>>("GetTemplateListByCondition", typeof(IEnumerable<TemplateItemDTO>), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetTemplateListByCondition operation.
    /// </summary>
    /// <param name="queryObject">The value for the queryObject parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<IEnumerable<TemplateItemDTO>> GetTemplateListByCondition(QueryObject queryObject) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("queryObject", queryObject);
        this.ValidateMethod("GetTemplateListByCondition", paramValues);
        return this.InvokeOperation<IEnumerable<TemplateItemDTO>>("GetTemplateListByCondition", typeof(IEnumerable<TemplateItemDTO>), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetTemplateListCountByCondition operation.
    /// </summary>
    /// <param name="queryObject">The value for the queryObject parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<int> GetTemplateListCountByCondition(QueryObject queryObject, Action<InvokeOperation<int>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // A null queryObject is still added to the dictionary. How a null condition is treated is
        // decided by validation and by the server.
        paramValues.Add("queryObject", queryObject);
        this.ValidateMethod("GetTemplateListCountByCondition", paramValues);
        // The same QueryObject should be passed here as to GetTemplateListByCondition, so the
        // count matches the listed items. For example, paging 10 items at a time with a count of
        // 25 gives three pages.
        return this.InvokeOperation<int>("GetTemplateListCountByCondition", typeof(int), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetTemplateListCountByCondition operation.
    /// </summary>
    /// <param name="queryObject">The value for the queryObject parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<int> GetTemplateListCountByCondition(QueryObject queryObject) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("queryObject", queryObject);
        this.ValidateMethod("GetTemplateListCountByCondition", paramValues);
        return this.InvokeOperation<int>("GetTemplateListCountByCondition", typeof(int), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetTemplatesIds operation.
    /// </summary>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<IEnumerable<TemplateSiteMapDTO>> GetTemplatesIds(Action<InvokeOperation<IEnumerable<TemplateSiteMapDTO>>> callback, object userState) {
        // No parameters are sent, so every call asks the server for the whole set of template ids.
        this.ValidateMethod("GetTemplatesIds", null);
        return this.InvokeOperation<IEnumerable<TemplateSiteMapDTO>>("GetTemplatesIds", typeof(IEnumerable<TemplateSiteMapDTO>), null, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetTemplatesIds operation.
    /// </summary>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<IEnumerable<TemplateSiteMapDTO>> GetTemplatesIds() {
        this.ValidateMethod("GetTemplatesIds", null);
        return this.InvokeOperation<IEnumerable<TemplateSiteMapDTO>>("GetTemplatesIds", typeof(IEnumerable<TemplateSiteMapDTO>), null, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetUserAccount operation.
    /// </summary>
    /// <param name="accountId">The value for the accountId parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<Account> GetUserAccount(int accountId, Action<InvokeOperation<Account>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // An int id is sent as it is. Whether a missing account returns null or an error depends
        // on the server, so callbacks should handle both.
        paramValues.Add("accountId", accountId);
        this.ValidateMethod("GetUserAccount", paramValues);
        return this.InvokeOperation<Account>("GetUserAccount", typeof(Account), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetUserAccount operation.
    /// </summary>
    /// <param name="accountId">The value for the accountId parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<Account> GetUserAccount(int accountId) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("accountId", accountId);
        this.ValidateMethod("GetUserAccount", paramValues);
        return this.InvokeOperation<Account>("GetUserAccount", typeof(Account), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetUserAccountByUserId operation.
    /// </summary>
    /// <param name="userId">The value for the userId parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<Account> GetUserAccountByUserId(System.Guid userId, Action<InvokeOperation<Account>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // The Guid key identifies the user, unlike GetUserAccount, which takes an int account id.
        // The two lookups are not interchangeable.
        paramValues.Add("userId", userId);
        this.ValidateMethod("GetUserAccountByUserId", paramValues);
        return this.InvokeOperation<Account>("GetUserAccountByUserId", typeof(Account), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetUserAccountByUserId operation.
    /// </summary>
    /// <param name="userId">The value for the userId parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<Account> GetUserAccountByUserId(System.Guid userId) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("userId", userId);
        this.ValidateMethod("GetUserAccountByUserId", paramValues);
        return this.InvokeOperation<Account>("GetUserAccountByUserId", typeof(Account), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the GetUserByLogin operation.
    /// </summary>
    /// <param name="login">The value for the login parameter of the operation.</param>
    /// <param name="setActivity">The value for the setActivity parameter of the operation.</param>
    /// <param name="getDetails">The value for the getDetails parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<UserDTO> GetUserByLogin(string login, bool setActivity, bool getDetails, Action<InvokeOperation<UserDTO>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("login", login);
        // setActivity and getDetails are independent flags sent with the login. Passing true for
        // setActivity may make a lookup change server state, which matches hasSideEffects being
        // true.
        paramValues.Add("setActivity", setActivity);
        paramValues.Add("getDetails", getDetails);
        this.ValidateMethod("GetUserByLogin", paramValues);
        // The result may be null when the login is unknown, so the callback must check Value
        // before using it.
        return this.InvokeOperation<UserDTO>("GetUserByLogin", typeof(UserDTO), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the GetUserByLogin operation.
    /// </summary>
    /// <param name="login">The value for the login parameter of the operation.</param>
    /// <param name="setActivity">The value for the setActivity parameter of the operation.</param>
    /// <param name="getDetails">The value for the getDetails parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<UserDTO> GetUserByLogin(string login, bool setActivity, bool getDetails) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("login", login);
        paramValues.Add("setActivity", setActivity);
        paramValues.Add("getDetails", getDetails);
        this.ValidateMethod("GetUserByLogin", paramValues);
        return this.InvokeOperation<UserDTO>("GetUserByLogin", typeof(UserDTO), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the HasChanges operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<ProjectDataDTO> HasChanges(int projectId, Action<InvokeOperation<ProjectDataDTO>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // The server returns a ProjectDataDTO, not a bool. Callers read the change state from that
        // object.
        paramValues.Add("projectId", projectId);
        this.ValidateMethod("HasChanges", paramValues);
        return this.InvokeOperation<ProjectDataDTO>("HasChanges", typeof(ProjectDataDTO), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the HasChanges operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<ProjectDataDTO> HasChanges(int projectId) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("projectId", projectId);
        this.ValidateMethod("HasChanges", paramValues);
        return this.InvokeOperation<ProjectDataDTO>("HasChanges", typeof(ProjectDataDTO), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the RemoveTeamUser operation.
    /// </summary>
    /// <param name="userId">The value for the userId parameter of the operation.</param>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> RemoveTeamUser(System.Guid userId, int projectId, Action<InvokeOperation<bool>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("userId", userId);
        paramValues.Add("projectId", projectId);
        // The Guid user id and the int project id are validated together. Both keys must be
        // present for the operation to resolve.
        this.ValidateMethod("RemoveTeamUser", paramValues);
        // A bool result reports the server's outcome. A false Value is a normal completion, not an
        // error, and is separate from HasError.
        return this.InvokeOperation<bool>("RemoveTeamUser", typeof(bool), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the RemoveTeamUser operation.
    /// </summary>
    /// <param name="userId">The value for the userId parameter of the operation.</param>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> RemoveTeamUser(System.Guid userId, int projectId) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("userId", userId);
        paramValues.Add("projectId", projectId);
        this.ValidateMethod("RemoveTeamUser", paramValues);
        return this.InvokeOperation<bool>("RemoveTeamUser", typeof(bool), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the RenameProject operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <param name="name">The value for the name parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> RenameProject(int projectId, string name, Action<InvokeOperation<bool>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("projectId", projectId);
        // The new name is sent without client-side trimming or checks. Any rule on empty or
        // duplicate names is applied only by validation attributes or by the server.
        paramValues.Add("name", name);
        this.ValidateMethod("RenameProject", paramValues);
        return this.InvokeOperation<bool>("RenameProject", typeof(bool), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the RenameProject operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <param name="name">The value for the name parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> RenameProject(int projectId, string name) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("projectId", projectId);
        paramValues.Add("name", name);
        this.ValidateMethod("RenameProject", paramValues);
        return this.InvokeOperation<bool>("RenameProject", typeof(bool), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the RestoreUserPassword operation.
    /// </summary>
    /// <param name="userEmail">The value for the userEmail parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> RestoreUserPassword(string userEmail, Action<InvokeOperation<bool>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // Only the e-mail address is sent. The reset itself happens on the server, and the bool
        // reports whether it was accepted.
        paramValues.Add("userEmail", userEmail);
        this.ValidateMethod("RestoreUserPassword", paramValues);
        return this.InvokeOperation<bool>("RestoreUserPassword", typeof(bool), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the RestoreUserPassword operation.
    /// </summary>
    /// <param name="userEmail">The value for the userEmail parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> RestoreUserPassword(string userEmail) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("userEmail", userEmail);
        this.ValidateMethod("RestoreUserPassword", paramValues);
        return this.InvokeOperation<bool>("RestoreUserPassword", typeof(bool), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the Retain operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> Retain(int projectId, Action<InvokeOperation<bool>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        // The project id is the only input, and repeating the call sends the same request again.
        paramValues.Add("projectId", projectId);
        this.ValidateMethod("Retain", paramValues);
        return this.InvokeOperation<bool>("Retain", typeof(bool), paramValues, /*hasSideEffects*/ true, callback, userState);
    }

    /// <summary>
    /// Invokes the Retain operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> Retain(int projectId) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("projectId", projectId);
        this.ValidateMethod("Retain", paramValues);
        return this.InvokeOperation<bool>("Retain", typeof(bool), paramValues, /*hasSideEffects*/ true, null, null);
    }

    /// <summary>
    /// Invokes the SaveFtpSettings operation.
    /// </summary>
    /// <param name="projectId">The value for the projectId parameter of the operation.</param>
    /// <param name="ftpSettings">The value for the ftpSettings parameter of the operation.</param>
    /// <param name="callback">An optional callback to invoke when the operation is completed.</param>
    /// <param name="userState">An optional user-defined object to pass to the callback.</param>
    /// <returns>An <see cref="InvokeOperation"/> instance.</returns>
    public InvokeOperation<bool> SaveFtpSettings(int projectId, FtpSettingsDTO ftpSettings, Action<InvokeOperation<bool>> callback, object userState) {
        Dictionary<string, object> paramValues = new Dictionary<string, object>();
        paramValues.Add("projectId", projectId);
        // The whole FtpSettingsDTO goes to the server in one request. All of its fields, including
        // any credentials, travel with the call.
        paramValues.Add("ftpSettings", ftpSettings);
        this.ValidateMethod("SaveFtpSettings", paramValues);
        // This is the only overload shown for SaveFtpSettings, so callers always pass a callback
        // and userState, either of which may be null.
        return this.InvokeOperation<bool>("SaveFtpSettings", typeof(bool), paramValues, /*hasSideEffects*/ true, callback, userState);
    }
}
}
