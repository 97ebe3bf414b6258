#pragma warning disable 1591

    /// <summary>
    /// reporttest class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public partial class reporttest : global::LS.NoViewStatePage, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.SessionState.IReadOnlySessionState
    {
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            // The cast assumes the configured profile provider yields a DefaultProfile; any other
            // profile type throws InvalidCastException.
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::ASP.global_asax ApplicationInstance {
            // The cast assumes the application instance was built from Global.asax as
            // ASP.global_asax, otherwise it throws InvalidCastException.
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }

#pragma warning restore 1591
