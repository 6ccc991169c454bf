namespace TeldeRex {
    using System.ComponentModel.DataAnnotations;
    using System.ServiceModel.DomainServices.Client;
    using System.ServiceModel.DomainServices.Client.ApplicationServices;
    using System.Windows.Browser;
    using TeldeRex.Web.Services;
    
    
    /// <summary>
    /// Class representing the context for an associated domain service and its corresponding
    /// service context.
    /// </summary>
    public sealed class WebContext : WebContextBase {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="WebContext"/> class.
        /// </summary>
        public WebContext() {
        }
        
        /// <summary>
        /// Gets the current web context.
        /// </summary>
        public new static WebContext Current {
            get {
                // The cast succeeds only when the registered context is this WebContext; a
                // different type throws InvalidCastException.
                return ((WebContext)(WebContextBase.Current));
            }
        }
        
        /// <summary>
        /// Gets the User principal object used by the domain service to perform authentication.
        /// </summary>
        public new ProjectUser User {
            get {
                // Throws InvalidCastException unless the authentication service produced a
                // ProjectUser.
                return ((ProjectUser)(base.User));
            }
        }
    }
}
