/*
 * Configures the page before rendering: it turns view state off, initializes culture, and sets a
 * render delegate that redirects instead of writing markup.
 */
namespace ASP {
    
    
    /// <summary>
    ///configuration_itassetdataplatform_default_aspx 的摘要描述
    ///</summary>
    public partial class configuration_itassetdataplatform_default_aspx {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(configuration_itassetdataplatform_default_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            InitializeCulture();
            // Rendering goes only through __Render__control1, and this method adds no child
            // controls.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
    }
}
