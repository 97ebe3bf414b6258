/*
 * Handles an HTTP request by passing it unchanged to Page.ProcessRequest, which runs the page
 * lifecycle, including the redirecting render.
 */
namespace ASP {
    
    
    /// <summary>
    ///configuration_itassetdataplatform_default_aspx 的摘要描述
    ///</summary>
    public partial class configuration_itassetdataplatform_default_aspx {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
