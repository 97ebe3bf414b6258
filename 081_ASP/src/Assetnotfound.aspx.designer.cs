namespace ASP {
    
    
    public class assetnotfound_aspx : global::AssetNotFound, global::System.Web.IHttpHandler {

        private static bool @__initialized;

        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public assetnotfound_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/AssetNotFound.aspx";
            if ((global::ASP.assetnotfound_aspx.@__initialized == false)) {
                dependencies = new string[4];
                dependencies[0] = "~/AssetNotFound.aspx";
                dependencies[1] = "~/AssetNotFound.aspx.cs";
                dependencies[2] = "~/main.master";
                dependencies[3] = "~/main.master.cs";
                global::ASP.assetnotfound_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.assetnotfound_aspx.@__initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RenderContent1));
        }

        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {



            @__w.Write("\n    <div style=\"border: 1px solid rgb(214, 214, 214);padding: 25px 50px 40px 50" +
                    "px;width: 410px;border-radius: 5px;box-shadow: 1px 1px 1px gray;position: relati" +
                    "ve;top: 200px;margin: auto;color: rgb(255, 126, 0);font-size: 18px;\">\n       <img" +
                    " style=\"float: left;margin-right: 15px;\" src=\"");

            @__w.Write(LS.General.PathPrefix());

            @__w.Write("images/pc_not_available.png\" /><span style=\"top: 10px;position: relative;\"> Could not" +
                    " find this asset in the database. It does not exist or might be deleted.</span>" +
                    "\n    </div>\n");


        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.assetnotfound_aspx @__ctrl) {

            @__ctrl.MasterPageFile = "main.master";

            @__ctrl.ResponseEncoding = "utf-8";

            @__ctrl.EnableViewState = false;

            @__ctrl.EnableEventValidation = false;

            this.InitializeCulture();

            @__ctrl.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));

            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n"));

        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.assetnotfound_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 253599918;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
