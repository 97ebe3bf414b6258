/*
 * Serves TicketTransferActions.aspx with no markup, master page or content templates, so a request
 * only runs the page lifecycle, including the base class's Page_Load role check. The constructor
 * fills the static dependency list once per process, and FrameworkInitialize attaches it and turns
 * on request validation, as on the import page.
 */
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ASP;

namespace ASP;

public class configuration_tickettransfer_tickettransferactions_aspx : configuration_TicketTransfer_TicketTransferActions, IHttpHandler
{
    private static bool __initialized;

    private static object __fileDependencies;

    [DebuggerNonUserCode]
    public configuration_tickettransfer_tickettransferactions_aspx()
    {
        base.AppRelativeVirtualPath = "~/configuration/TicketTransfer/TicketTransferActions.aspx";
        if (!__initialized)
        {
            // Only the page and its code file are listed, since no master page is used.
            __fileDependencies = GetWrappedFileDependencies(new string[2] { "~/configuration/TicketTransfer/TicketTransferActions.aspx", "~/configuration/TicketTransfer/TicketTransferActions.aspx.cs" });
            __initialized = true;
        }
    }

    [DebuggerNonUserCode]
    private void __BuildControlTree(configuration_tickettransfer_tickettransferactions_aspx __ctrl)
    {
        // No controls are added to the tree; only page settings are applied.
        __ctrl.ResponseEncoding = "utf-8";
        __ctrl.EnableViewState = false;
        __ctrl.EnableEventValidation = false;
        InitializeCulture();
    }

    [DebuggerNonUserCode]
    protected override void FrameworkInitialize()
    {
        base.FrameworkInitialize();
        __BuildControlTree(this);
        base.AddWrappedFileDependencies(__fileDependencies);
        base.Request.ValidateInput();
    }

    [DebuggerNonUserCode]
    public override int GetTypeHashCode()
    {
        return 5381;
    }

    [DebuggerNonUserCode]
    public override void ProcessRequest(HttpContext context)
    {
        base.ProcessRequest(context);
    }
}
