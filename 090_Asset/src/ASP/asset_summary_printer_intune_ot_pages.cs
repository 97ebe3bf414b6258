/*
 * Renders three asset summary fragments as HTML: printer page counts, status and toner levels;
 * details of a mobile device held in IntuneDevice; and OT component and scan information. Each
 * page class reads its data from members of its own base page, such as DsPrinter, IntuneDevice or
 * DsOt, and writes markup directly to the HtmlTextWriter from a single render method. The
 * constructor fills a static dependency list the first time the type is constructed.
 * FrameworkInitialize then turns view state off, sets the culture, installs the render method as
 * the render delegate, attaches those dependencies and switches on request validation.
 */
namespace ASP {
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 2 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 3 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using LS;
    
    #line default
    #line hidden
    
    #line 4 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 5 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Runtime.Serialization;
    
    #line default
    #line hidden
    
    #line 6 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Runtime.Serialization.Json;
    
    #line default
    #line hidden
    
    #line 7 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 8 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 9 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 10 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 11 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using LS.WS;
    
    #line default
    #line hidden
    
    #line 12 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 13 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using LS.Enums;
    
    #line default
    #line hidden
    
    #line 14 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 15 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 16 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using LS.Models.Assets;
    
    #line default
    #line hidden
    
    #line 17 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Printer.aspx"
    using System.Linq.Expressions;
    
    #line default
    #line hidden
    
    #line 18 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
    
    #line 19 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
    
    #line 20 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
    
    #line 21 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
    
    #line 22 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
    
    #line 23 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
    
    #line 24 "D:\LS10\Web\Asset\Summary\Printer.aspx"

#line default
#line hidden
using System;
using System.Web;
using System.Web.Security;
using System.Diagnostics;
using LS;


/// <summary>
/// Printer summary page. TotalPrinted, MonoPrinted, ColorPrinted, DsPrinter and DsToners are not
/// declared here and come through Asset_Summary_Printer. The render method turns them into one
/// table, or into no output at all when there is nothing to show.
/// </summary>
public class asset_summary_printer_aspx : Asset_Summary_Printer, System.Web.IHttpHandler {

    /// <summary>
    /// Becomes true once the static dependency object below has been built, so later constructions
    /// of this page type skip rebuilding it.
    /// </summary>
    private static bool @__initialized;

    /// <summary>
    /// Wrapped file dependencies for the page markup and its code-behind, shared by every instance
    /// of this type. FrameworkInitialize passes this object to AddWrappedFileDependencies, so the
    /// constructor must have filled it before then.
    /// </summary>
    private static object @__fileDependencies;

    /// <summary>
    /// Records the app-relative path of the page on the instance. On the first construction of the
    /// type it also builds the shared dependency object from the two page files.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public asset_summary_printer_aspx() {
        this.AppRelativeVirtualPath = "~/Asset/Summary/Printer.aspx";
        // Check-then-set on the static flag. Later constructors see the flag already true and
        // reuse the object stored in __fileDependencies.
        if ((asset_summary_printer_aspx.@__initialized == false)) {
            string[] dependencies;
            // Exactly two entries: the .aspx markup and its .aspx.cs code-behind, both written as
            // app-relative paths starting with ~/.
            dependencies = new string [2];
            dependencies[0] = "~/Asset/Summary/Printer.aspx";
            dependencies[1] = "~/Asset/Summary/Printer.aspx.cs";
            // GetWrappedFileDependencies turns the path array into the object that
            // FrameworkInitialize later hands to AddWrappedFileDependencies for each instance.
            asset_summary_printer_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            // The flag is set only after the field assignment above, so within this call the
            // dependency object is in place before the block is marked done.
            asset_summary_printer_aspx.@__initialized = true;
        }
    }

    /// <summary>
    /// Prepares the page before it renders. It turns view state off, runs culture initialization
    /// and routes rendering to __Render__control1 through a render delegate, so that method
    /// produces the page output.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(asset_summary_printer_aspx @__ctrl) {
        // View state is disabled for the page. The render method reads nothing from view state, so
        // nothing needs to round-trip between requests.
        @__ctrl.EnableViewState = false;
        // InitializeCulture runs here, before any rendering. Any culture it sets therefore applies
        // to values the render method formats, such as the toner percentage written as a double.
        this.InitializeCulture();
        // From now on, rendering this page calls __Render__control1 with the page's writer.
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
    }

    /// <summary>
    /// Writes the printer table. The parameterContainer argument is not used. Nothing is written
    /// when TotalPrinted is zero, the first printer row has empty status text and DsToners has no
    /// rows.
    /// </summary>
    private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
        
        #line 47 "D:\LS10\Web\Asset\Summary\Printer.aspx"
// Gate for the whole table. A nonzero TotalPrinted, a non-empty Printerstatus in the first
// DsPrinter row, or at least one toner row opens it. Because || short-circuits, the condition
// reads Rows[0] only when TotalPrinted is zero. The Status row below reads it whenever the table
// is written, so DsPrinter needs at least one row in that case.
if ((TotalPrinted != 0 || (string.IsNullOrEmpty(DsPrinter.Rows[0]["Printerstatus"].ToString() ) == false) || DsToners.Rows.Count > 0)) { 

#line default
#line hidden
// Opens the table that receives the header, the count rows, the status row and one row per toner.
// The matching closing tag is written after the toner loop, still inside the gate.
@__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"3\" cellspacing=\"1\" style=\"border-collapse: collapse\">\n        ");
// Header row titled Printer. The other arguments (false, 2 and four empty strings) go to the
// header helper exactly as written.
@__w.Write(LS.WS.AssetPageActions.MakeSummaryHeaderRow("Printer", false, 2, "", "", "", ""));
@__w.Write("\n\n        ");
// The total row uses != 0, while the mono and colour rows below use > 0. A negative total
// therefore still gets a row, but a negative mono or colour count is hidden.
if (TotalPrinted != 0) {
    // The count is written with ToString and followed by " pages". For example, TotalPrinted 1520
    // shows as "1520 pages" next to the document-text icon.
    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Printed", Data = TotalPrinted.ToString() + " pages", Icon = "document-text.png"}));
    @__w.Write("\n        ");
}
// The black-and-white row appears only for a positive MonoPrinted. A value of zero leaves the row
// out rather than showing "0 pages".
if (MonoPrinted > 0) {
    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Black & White", Data = MonoPrinted.ToString() + " pages", Icon = "document-text.png"}));
    @__w.Write("\n        ");
}
// The colour row follows the same positive-only rule. It uses document-image.png, while the total
// and mono rows use document-text.png.
if (ColorPrinted > 0) {
    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Color", Data = ColorPrinted.ToString() + " pages", Icon = "document-image.png"}));
    @__w.Write("\n        ");
}
// The status row has no emptiness check. If the table opened because of the page counts or toners,
// an empty Printerstatus still produces a Status row with empty data.
@__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Status", Data = DsPrinter.Rows[0]["Printerstatus"].ToString(), Icon = "printer16.png"}));
@__w.Write("\n\n        ");
#line 55 "D:\LS10\Web\Asset\Summary\Printer.aspx"
 
            
            
            #line default
            #line hidden
            
            #line 55 "D:\LS10\Web\Asset\Summary\Printer.aspx"
 // One table row per DataRow in DsToners, in table order. Each row has a bold percentage label on
 // the left, and the toner name above a 220-pixel bar on the right. With no toner rows the loop
 // body never runs.
 foreach (DataRow DrToner in DsToners.Rows){ 
            
            #line default
            #line hidden
            
            #line 56 "D:\LS10\Web\Asset\Summary\Printer.aspx"
     // Working values for one toner. twidth and tpercent restart at 0 and tInvalidStatusValue at
     // false on every pass, so nothing from the previous toner carries over.
     double ttokens, tmaxtokens; 
    double twidth = 0;
    double tpercent = 0;
    bool tInvalidStatusValue = false;

    // Both columns pass through Convert.ToInt32 and are then widened to double, so the divisions
    // below are floating point and 45/120 gives 0.375 rather than 0. Convert.ToInt32 throws on
    // DBNull or on text that is not a number.
    ttokens = Convert.ToInt32(DrToner["tonerremaining"]);
    // The maximum is read the same way as the remaining amount. The check below compares it
    // against zero, so a maximum of 0 or less counts as an invalid reading.
    tmaxtokens = Convert.ToInt32(DrToner["tonermaximum"]);
    // A negative reading, or a maximum that is not positive, marks the toner as having no usable level. The
    // percentage is still computed, but it is not printed for that row.
    if(ttokens<0 || tmaxtokens<=0) { tInvalidStatusValue = true; }

    // The percentage is truncated toward zero: 45 remaining of 120 gives 37.5, printed as 37. With
    // a maximum of 0 the double division produces infinity or NaN instead of throwing, and that
    // value is never printed because such a toner is already flagged invalid.
    tpercent = Math.Truncate ((double)(ttokens / tmaxtokens * 100D));
    // The bar width is the same fraction of the 220-pixel track: 45 of 120 gives 82.5. The guard
    // leaves twidth at 0 when the maximum is not positive.
    if (tmaxtokens > 0) { twidth = ((ttokens / tmaxtokens * 220)); }

#line default
#line hidden
    @__w.Write("\n            <tr>\n                <td align=\"right\" valign=\"bottom\" ><span class=\"sml\"><b>");
    // Label choice: the truncated percentage for a valid reading, the text OK for a remaining
    // value of exactly -3, and Unknown for every other invalid reading.
    if (!tInvalidStatusValue) {
        // The double is written through the writer with no explicit format and followed by a space
        // and a percent sign, for example "37 %".
        @__w.Write(tpercent);
        @__w.Write(" %");
    } else if (tInvalidStatusValue && ttokens == -3) {
        @__w.Write("OK");
    } else {
        // Reached for any other negative remaining value, or for a maximum of zero or less.
        @__w.Write("Unknown");
    }
    @__w.Write("</b></span>&nbsp;</td>\n                <td align=\"left\">\n                    <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">                         \n                        <tr>\n                            <td colspan=\"2\"><span class=\"sml\"><b>");
    // The toner name is HTML-encoded before it is written into the bold span above the bar.
    @__w.Write(HttpUtility.HtmlEncode(DrToner["Tonername"]));
    @__w.Write("</b></span></td>\n                        </tr>\n                        <tr>\n                            <td>\n                                <table width=\"220\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\" class=\"diskspace\">\n                                    <tr>\n                                        <td>\n                                        ");
    // Uses the same -3 test as the label. That case draws images/-1.png at 100% of the 220-pixel
    // table instead of a scaled bar.
    if (tInvalidStatusValue && ttokens == -3) {
        @__w.Write("\n                                            <img src=\"");
        @__w.Write(General.PathPrefix());
        @__w.Write("images/-1.png\" width=\"100%\" height=\"9\" />\n                                        ");
    } else {
        @__w.Write("\n                                            <img src=\"");
        // PathPrefix is written in front of the images folder path, as it is for every image and
        // link on these pages.
        @__w.Write(General.PathPrefix());
        @__w.Write("images/");
        // The bar image name comes from GetTonerImg applied to the tonercolornr column. The result
        // is HTML-encoded and has .png appended.
        @__w.Write(HttpUtility.HtmlEncode(LS.WS.AssetPageActions.GetTonerImg(DrToner["tonercolornr"])));
        @__w.Write(".png\" width=\"");
        // The width is written as a whole number of pixels after truncation: 82.5 becomes 82. When
        // the maximum is zero or less, twidth is still 0.
        @__w.Write(Math.Truncate(twidth).ToString());
        @__w.Write("\" height=\"9\" /> \n                                        ");
    }
    // Closes the inner tables and the toner's outer row before the loop moves to the next toner.
    @__w.Write("\n                                        </td>\n                                    </tr>\n                                </table>\n                            </td>\n                            <td></td>\n                        </tr>      \n                    </table>\n                </td>\n            </tr>\n        ");
            
            #line 76 "D:\LS10\Web\Asset\Summary\Printer.aspx"
     } 
            
            #line default
            #line hidden
// Closes the outer table. Both the opening and closing tags sit inside the gate, so the markup
// stays balanced.
@__w.Write("\n    </table>\n");
        
        #line 77 "D:\LS10\Web\Asset\Summary\Printer.aspx"
 } 

#line default
#line hidden
    }

    /// <summary>
    /// Initialization order: base setup first, then the control tree, which installs the render
    /// delegate and turns view state off. Next come the file dependencies, which the constructor
    /// must already have built, and request validation last.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(asset_summary_printer_aspx.@__fileDependencies);
        // HttpRequest.ValidateInput turns on request validation, so form, query string and cookie
        // values are checked when they are next read during this request.
        this.Request.ValidateInput();
    }

    /// <summary>
    /// Returns a fixed constant for this page type. Every instance returns the same value.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode() {
        return 1615141082;
    }

    /// <summary>
    /// Hands the request to the base page, whose lifecycle calls FrameworkInitialize and later
    /// renders through the delegate installed above.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(HttpContext context) {
        base.ProcessRequest(context);
    }
}
}
namespace ASP {
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 2 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 3 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using LS;
    
    #line default
    #line hidden
    
    #line 4 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 5 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Runtime.Serialization;
    
    #line default
    #line hidden
    
    #line 6 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Runtime.Serialization.Json;
    
    #line default
    #line hidden
    
    #line 7 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 8 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 9 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 10 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 11 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using LS.WS;
    
    #line default
    #line hidden
    
    #line 12 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 13 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using LS.Enums;
    
    #line default
    #line hidden
    
    #line 14 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 15 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 16 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using LS.Models.Assets;
    
    #line default
    #line hidden
    
    #line 17 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Intune.aspx"
    using System.Linq.Expressions;
    
    #line default
    #line hidden
    
    #line 18 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
    
    #line 19 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
    
    #line 20 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
    
    #line 21 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
    
    #line 22 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
    
    #line 23 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
    
    #line 24 "D:\LS10\Web\Asset\Summary\Intune.aspx"

#line default
#line hidden
using System;
using System.Web;
using System.Web.Security;
using System.Diagnostics;
using LS;


/// <summary>
/// Device summary page. IntuneDevice and Type come through Asset_Summary_Intune. Unlike the printer
/// and OT pages, its render method writes a header and table rows but no enclosing table tag.
/// </summary>
public class asset_summary_intune_aspx : Asset_Summary_Intune, System.Web.IHttpHandler {

    /// <summary>
    /// Becomes true once the shared dependency object for this page type has been built.
    /// </summary>
    private static bool @__initialized;

    /// <summary>
    /// Dependency object for Intune.aspx and its code-behind, shared by all instances and attached
    /// in FrameworkInitialize.
    /// </summary>
    private static object @__fileDependencies;

    /// <summary>
    /// The same dependency setup as the printer page, applied to Intune.aspx and Intune.aspx.cs.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public asset_summary_intune_aspx() {
        this.AppRelativeVirtualPath = "~/Asset/Summary/Intune.aspx";
        if ((asset_summary_intune_aspx.@__initialized == false)) {
            string[] dependencies;
            dependencies = new string [2];
            dependencies[0] = "~/Asset/Summary/Intune.aspx";
            dependencies[1] = "~/Asset/Summary/Intune.aspx.cs";
            asset_summary_intune_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            asset_summary_intune_aspx.@__initialized = true;
        }
    }

    /// <summary>
    /// Turns view state off, initializes culture and routes rendering to this type's
    /// __Render__control1.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(asset_summary_intune_aspx @__ctrl) {
        @__ctrl.EnableViewState = false;
        this.InitializeCulture();
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
    }

    /// <summary>
    /// Writes nothing when IntuneDevice is null. Otherwise it writes a header, then optional rows
    /// for OS, OS version, codename, IMEI, MEID, storage, carrier and patch level, and always an
    /// enrollment row and a last-sync row.
    /// </summary>
    private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

#line 25 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     if (IntuneDevice != null) { 
        // Picks the icon once for the OS and OS version rows. Type value 200 gives android16.png;
        // WorkstationIOS, 204 or 206 give applemac16.png; WindowsPhone gives windows16.png; any
        // other type, including 201, gives cellphone16.png.
        var imgPath = ((int)Type == 200 ? "android16.png" : (Type == AssetType.WorkstationIOS || (int)Type == 206 || (int)Type == 204) ? "applemac16.png" : Type == AssetType.WindowsPhone ? "windows16.png" : "cellphone16.png"); 

#line default
#line hidden

        
        #line 27 "D:\LS10\Web\Asset\Summary\Intune.aspx"
      // Header row titled Intune, passed the same arguments as the printer and OT headers.
      @__w.Write(LS.WS.AssetPageActions.MakeSummaryHeaderRow("Intune", false, 2, "", "", "", "")); 

#line default
#line hidden
@__w.Write("\n    ");
        
        #line 28 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // The OS row is written only for a non-empty OsName. The value is a report link for type 200
     // and for the WorkstationIOS, 204 and 206 group, and plain encoded text for every other type.
     if (!string.IsNullOrEmpty(IntuneDevice.OsName)) { 
        
        #line default
        #line hidden
// The row has a fixed 90-pixel label cell followed by an icon whose src is put together from
// PathPrefix and the images folder.
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>OS:</strong></td>\n            <td align=\"left\">\n                <img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 31 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                          @__w.Write(General.PathPrefix());

#line default
#line hidden

#line 31 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                               // imgPath is HTML-encoded even though it is always
                                                                                                               // one of the four fixed file names chosen above.
                                                                                                               @__w.Write("images/" + HttpUtility.HtmlEncode(imgPath));

#line default
#line hidden
@__w.Write("\"/>\n                ");

#line 32 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 // These branch tests match the icon choice, so a device that gets the Android
                 // icon also gets the Android OS name report link.
                 if ((int)Type == 200) {
        
        #line default
        #line hidden
@__w.Write("\n                    <a href=\"");

#line 33 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                         @__w.Write(General.PathPrefix());

#line default
#line hidden
// The query string is written by hand. The fixed parts carry &amp; as the HTML form of the
// separator, and the report key is given through det.
@__w.Write("Report/report.aspx?det=Web50FindAndroidOsName&amp;@osname=");

#line 33 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                // OsName is URL-encoded wherever it goes into the
                                                                                                                                // href, both as the @osname value and inside the
                                                                                                                                // title parameter.
                                                                                                                                @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("&amp;title=Os%20name%20report%20for%20");

#line 33 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                // The title repeats the encoded name after the fixed
                                                                                                                                                                                // text "Os name report for ", whose spaces are
                                                                                                                                                                                // already written as %20.
                                                                                                                                                                                @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("\">");

#line 33 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                        // The visible link text uses HtmlEncode rather than
                                                                                                                                                                                                        // UrlEncode, because here the value is element
                                                                                                                                                                                                        // content and not part of a URL.
                                                                                                                                                                                                        @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("</a>\n                ");

#line 34 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } else if ((int)(int)Type == 206 || (int)(int)Type == 204 || Type == AssetType.WorkstationIOS) {
        
        #line default
        #line hidden
@__w.Write("\n                    <a href=\"");

#line 35 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                         @__w.Write(General.PathPrefix());

#line default
#line hidden
// The Apple group links to its own name report, but passes @osname and the title in the same way
// as the Android branch.
@__w.Write("Report/report.aspx?det=Web50FindIosName&amp;@osname=");

#line 35 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                    @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("&amp;title=Os%20name%20report%20for%20");

#line 35 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                    @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("\">");

#line 35 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                            @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("</a>\n                ");

#line 36 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } else {
        
        #line default
        #line hidden
        
        #line 37 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                     // Types outside both groups, including WindowsPhone and 201, show the OS name
                     // as encoded text with no link.
                     @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsName));

#line default
#line hidden
        
        #line 37 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                 
        
        #line default
        #line hidden
@__w.Write("\n                ");

#line 38 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } 
        
        #line default
        #line hidden
@__w.Write("\t\n            </td>\n        </tr>\n    ");

#line 41 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 42 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // The OS version row is written only for a non-empty OsVersion. It has four linked variants
     // chosen by type and a plain-text fallback.
     if (!string.IsNullOrEmpty(IntuneDevice.OsVersion)) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>OS version:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" src=\"");

#line 45 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                            @__w.Write(General.PathPrefix());

#line default
#line hidden

#line 45 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                 @__w.Write("images/" + HttpUtility.HtmlEncode(imgPath));

#line default
#line hidden
@__w.Write("\"/>\n                ");

#line 46 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 // For type 200 the version report gets both @osname and @osversion. An empty
                 // OsName therefore still produces a link, with an empty @osname value.
                 if ((int)Type == 200) {
        
        #line default
        #line hidden
@__w.Write("\n                    <a href=\"");

#line 47 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                         @__w.Write(General.PathPrefix());

#line default
#line hidden
// The Android version report key is followed first by the OS name parameter and then by the
// version parameter.
@__w.Write("Report/report.aspx?det=Web50FindAndroidOsVersion&amp;@osname=");

#line 47 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                               @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("&amp;@osversion=");

#line 47 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                     @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("&amp;title=Os%20name%20report%20for%20");

#line 47 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                                                                                                  @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("%20with%20version%20");

#line 47 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                                                                                                                                                                   // For types 200 and the Apple group, the title reads
                                                                                                                                                                                                                                                                                                                                                                   // as the fixed "Os name report for " text, the name,
                                                                                                                                                                                                                                                                                                                                                                   // " with version " and the version, all URL-encoded.
                                                                                                                                                                                                                                                                                                                                                                   @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("\">");

#line 47 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                                                                                                                                                                                       @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("</a>\n                ");

#line 48 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } else if ((int)Type == 206 || (int)Type == 204 || Type == AssetType.WorkstationIOS) {
        
        #line default
        #line hidden
@__w.Write("\n                    <a href=\"");

#line 49 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                         @__w.Write(General.PathPrefix());

#line default
#line hidden
// The Apple group's version report receives only @osversion. OsName appears only inside the title
// text.
@__w.Write("Report/report.aspx?det=Web50FindIosVersion&amp;@osversion=");

#line 49 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("&amp;title=Os%20name%20report%20for%20");

#line 49 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                    @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsName));

#line default
#line hidden
@__w.Write("%20with%20version%20");

#line 49 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                                                                                                                   @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("\">");

#line 49 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                                                                                                                                                       @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("</a>\n                ");

#line 50 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } else if (Type == AssetType.WindowsPhone) {
        
        #line default
        #line hidden
@__w.Write("\n                    <a href=\"");

#line 51 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                         @__w.Write(General.PathPrefix());

#line default
#line hidden
// WindowsPhone and type 201 reach their own version reports. Each gets a fixed title prefix
// instead of OsName, although their OS name row above shows no link.
@__w.Write("Report/report.aspx?det=Web50FindWindowsPhoneOSVersion&amp;@osversion=");

#line 51 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                         @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("&amp;title=Windows%20Phone%20with%20version%20");

#line 51 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("\">");

#line 51 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                                            @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("</a>\n                ");

#line 52 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } else if ((int)Type == 201) { 
        
        #line default
        #line hidden
@__w.Write("\n                    <a href=\"");

#line 53 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                         @__w.Write(General.PathPrefix());

#line default
#line hidden
// Type 201 is matched only here and in no other branch. In the icon choice it falls to
// cellphone16.png.
@__w.Write("Report/report.aspx?det=Web50FindCellPhoneOSVersion&amp;@osversion=");

#line 53 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                  @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("&amp;title=Cell%20phone%20with%20version%20");

#line 53 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                  @__w.Write(HttpUtility.UrlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("\">");

#line 53 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                                              @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
@__w.Write("</a>\n                ");

#line 54 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } else  { 
        
        #line default
        #line hidden
        
        #line 55 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                     // Every remaining type shows the version as encoded text with no link.
                     @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.OsVersion));

#line default
#line hidden
        
        #line 55 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                 
        
        #line default
        #line hidden
@__w.Write("\n                ");

#line 56 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                 } 
        
        #line default
        #line hidden
@__w.Write("\t\n            </td>\n        </tr>\n    ");

#line 59 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 60 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // The codename row uses MakeSummaryRow with the package icon rather than the hand-written row
     // markup used for the other fields.
     if (string.IsNullOrEmpty(IntuneDevice.CodeName) == false) { 
        
        #line default
        #line hidden
        
        #line 61 "D:\LS10\Web\Asset\Summary\Intune.aspx"
      @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "OS codename", Data = IntuneDevice.CodeName, Icon = "package.png"})); 
        
        #line default
        #line hidden
        
        #line 61 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                                                                                                                   
        
        #line default
        #line hidden
@__w.Write("\n    ");

#line 62 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 63 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // The IMEI and MEID rows share the barcode icon and are independent: each appears only when
     // its own value is non-empty.
     if (!string.IsNullOrEmpty(IntuneDevice.Imei)) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>IMEI:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 66 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                              @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/barcode.png\"/>");

#line 66 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                 // The IMEI is HTML-encoded and written straight
                                                                                 // after the icon, with no space; the icon's 3-pixel
                                                                                 // right margin separates them.
                                                                                 @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.Imei));

#line default
#line hidden
@__w.Write("</td>\n        </tr>\n    ");

#line 67 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 68 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // MEID repeats the IMEI layout with its own label.
     if (!string.IsNullOrEmpty(IntuneDevice.Meid)) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>MEID:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 71 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                              @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/barcode.png\"/>");

#line 71 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                 @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.Meid));

#line default
#line hidden
@__w.Write("</td>\n        </tr>\n    ");

#line 72 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 73 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // Storage rows skip both null and zero byte counts, so a device that reports 0 free bytes
     // shows no free-space row.
     if ((IntuneDevice.FreeStorageSpaceInBytes != null) && (IntuneDevice.FreeStorageSpaceInBytes != 0)) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>Free storage space:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 76 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                             @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/diskpartition.png\"/>");

#line 76 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                            // The byte count is turned into a string and passed
                                                                                            // to ConvertSizeToHumanReadableFormat with true as
                                                                                            // its second argument. The helper's result is
                                                                                            // HTML-encoded before output.
                                                                                            @__w.Write(HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(IntuneDevice.FreeStorageSpaceInBytes.ToString(), true)));

#line default
#line hidden
@__w.Write("</td>\n        </tr>\n    ");

#line 77 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 78 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // Total storage follows the same null-and-zero rule as free storage and uses the same disk
     // icon and formatting call.
     if ((IntuneDevice.TotalStorageSpaceInBytes != null) && (IntuneDevice.TotalStorageSpaceInBytes != 0)) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>Total storage space:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 81 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                             @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/diskpartition.png\"/>");

#line 81 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                            @__w.Write(HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(IntuneDevice.TotalStorageSpaceInBytes.ToString(), true)));

#line default
#line hidden
@__w.Write("</td>\n        </tr>\n    ");

#line 82 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 83 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // The carrier row appears when SubscriberCarrier is non-empty and shows the encoded value
     // next to the provider icon.
     if (string.IsNullOrEmpty(IntuneDevice.SubscriberCarrier) == false) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>Subscriber carrier:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 86 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                             @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/provider.png\"/>");

#line 86 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                            @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.SubscriberCarrier));

#line default
#line hidden
@__w.Write("</td>\n        </tr>\n    ");

#line 87 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 88 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     // The patch-level row depends only on AndroidSecurityPatchLevel being non-empty, not on Type.
     // Any device with that value set shows the row.
     if (string.IsNullOrEmpty(IntuneDevice.AndroidSecurityPatchLevel) == false) { 
        
        #line default
        #line hidden
@__w.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>Security patch level:</strong></td>\n            <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 91 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                             @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/security.png\"/>");

#line 91 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                            @__w.Write(HttpUtility.HtmlEncode(IntuneDevice.AndroidSecurityPatchLevel));

#line default
#line hidden
@__w.Write("</td>\n        </tr>\n    ");

#line 92 "D:\LS10\Web\Asset\Summary\Intune.aspx"
     } 
        
        #line default
        #line hidden
// The enrollment and last-sync rows are written for every non-null IntuneDevice, with no emptiness
// check of their own.
@__w.Write("\n\t\t\t\t <tr>\n          <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>Enrollment date:</strong></td>\n          <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 101 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                               @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/enrolled.png\"/>");

#line 101 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                             // Formats the date with the current user's
                                                                                             // DateTimeFormat. If EnrolledDateTime is null,
                                                                                             // .Value throws; that, or a failure in the user
                                                                                             // lookup or the format, sends control to the catch.
                                                                                             // The catch writes the unformatted value
                                                                                             // HTML-encoded, so the cell is still closed
                                                                                             // properly.
                                                                                             try {
        // The formatted string is written unencoded; only the fallback path applies HtmlEncode.
        @__w.Write(IntuneDevice.EnrolledDateTime.Value.ToString(LS.User.Current().DateTimeFormat));
     } catch (Exception e){@__w.Write(HttpUtility.HtmlEncode(IntuneDevice.EnrolledDateTime)); } 

#line default
#line hidden
@__w.Write("</td>\n     </tr>\n\t\t\t\t  <tr>\n          <td width=\"90\" align=\"right\" valign=\"top\" style=\"white-space: nowrap\"><strong>Last sync:</strong></td>\n          <td align=\"left\"><img align=\"absbottom\" alt=\"\" height=\"16\" width=\"16\" style=\"margin-right: 3px;\" src=\"");

#line 112 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                                               @__w.Write(General.PathPrefix());

#line default
#line hidden
@__w.Write("images/swap.png\"/>");

#line 112 "D:\LS10\Web\Asset\Summary\Intune.aspx"
                                                                                         // Last sync uses the same format-or-fallback pattern
                                                                                         // as the enrollment date, with its own try block so
                                                                                         // one failure does not affect the other row.
                                                                                         try {
        @__w.Write(IntuneDevice.LastSyncDateTime.Value.ToString(LS.User.Current().DateTimeFormat));
     } catch (Exception e){@__w.Write(HttpUtility.HtmlEncode(IntuneDevice.LastSyncDateTime)); } 

#line default
#line hidden
// Closes the last-sync row. The IntuneDevice block ends here, so a null device produces empty
// output.
@__w.Write("</td>\n     </tr>\n");

#line 118 "D:\LS10\Web\Asset\Summary\Intune.aspx"
 } 

#line default
#line hidden
    }

    /// <summary>
    /// Same initialization order as the printer page: base setup, control tree, file dependencies,
    /// then request validation.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(asset_summary_intune_aspx.@__fileDependencies);
        this.Request.ValidateInput();
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode() {
        // Fixed constant for this page type, different from the values returned by the other two
        // pages in this file.
        return 699977000;
    }

    /// <summary>
    /// Delegates to the base page, which runs the lifecycle that ends in the render delegate.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(HttpContext context) {
        base.ProcessRequest(context);
    }
}
}
namespace ASP {
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 2 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 3 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using LS;
    
    #line default
    #line hidden
    
    #line 4 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 5 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Runtime.Serialization;
    
    #line default
    #line hidden
    
    #line 6 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Runtime.Serialization.Json;
    
    #line default
    #line hidden
    
    #line 7 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 8 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 9 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 10 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 11 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using LS.WS;
    
    #line default
    #line hidden
    
    #line 12 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 13 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using LS.Enums;
    
    #line default
    #line hidden
    
    #line 14 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 15 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 16 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using LS.Models.Assets;
    
    #line default
    #line hidden
    
    #line 17 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    
    #line default
    #line hidden
    
    #line 1 "D:\LS10\Web\Asset\Summary\Ot.aspx"
    using System.Linq.Expressions;
    
    #line default
    #line hidden
    
    #line 18 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
    
    #line 19 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
    
    #line 20 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
    
    #line 21 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
    
    #line 22 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
    
    #line 23 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
    
    #line 24 "D:\LS10\Web\Asset\Summary\Ot.aspx"

#line default
#line hidden
using System;
using System.Web;
using System.Web.Security;
using System.Diagnostics;
using LS;


/// <summary>
/// OT summary page. Type, DsOt, DsOtExtendedInfo and OtScannedBy come through Asset_Summary_Ot. The
/// render method writes a details table followed by a scan-information table.
/// </summary>
public class asset_summary_ot_aspx : Asset_Summary_Ot, System.Web.IHttpHandler {

    /// <summary>
    /// Becomes true once the dependency object for Ot.aspx and its code-behind has been built.
    /// </summary>
    private static bool @__initialized;

    /// <summary>
    /// Dependency object shared by all instances of this page and attached to each one in
    /// FrameworkInitialize.
    /// </summary>
    private static object @__fileDependencies;

    /// <summary>
    /// The same one-time dependency setup as the other two pages, for Ot.aspx and Ot.aspx.cs.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public asset_summary_ot_aspx() {
        this.AppRelativeVirtualPath = "~/Asset/Summary/Ot.aspx";
        if ((asset_summary_ot_aspx.@__initialized == false)) {
            string[] dependencies;
            dependencies = new string [2];
            dependencies[0] = "~/Asset/Summary/Ot.aspx";
            dependencies[1] = "~/Asset/Summary/Ot.aspx.cs";
            asset_summary_ot_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
            asset_summary_ot_aspx.@__initialized = true;
        }
    }

    /// <summary>
    /// Turns view state off, initializes culture and installs this type's render method as the
    /// render delegate.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    private void @__BuildControlTree(asset_summary_ot_aspx @__ctrl) {
        @__ctrl.EnableViewState = false;
        this.InitializeCulture();
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
    }

    /// <summary>
    /// Writes both tables or nothing. Output needs the IsSyncOtDataToClassicEnabled feature toggle
    /// switched on, an asset Type of ClusterOt and at least one DsOt row. The parameterContainer
    /// argument is not used.
    /// </summary>
    private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
        
        #line 42 "D:\LS10\Web\Asset\Summary\Ot.aspx"
 // && evaluates left to right, so the row count is checked last. Every later DsOt.Rows[0] read
 // only happens once a first row is known to exist.
 if (Ralvorix.FeatureToggles.FeatureTogglesProvider.IsSyncOtDataToClassicEnabled && Type == AssetType.ClusterOt && DsOt.Rows.Count > 0) { 

#line default
#line hidden
// Opens the details table that receives the header, the three fixed rows and the extended info
// rows. It is closed before the scan table starts.
@__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"3\" cellspacing=\"1\" style=\"border-col" +
"lapse: collapse\">\n        ");

#line 44 "D:\LS10\Web\Asset\Summary\Ot.aspx"
   // Header row titled OT, passed the same arguments as the other summary headers.
   @__w.Write(LS.WS.AssetPageActions.MakeSummaryHeaderRow("OT", false, 2, "", "", "", "")); 

#line default
#line hidden
@__w.Write("\n        ");

#line 45 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     // Each of the three fixed rows is skipped when its column's ToString is empty. This also
     // covers DBNull, because DBNull.ToString returns an empty string.
     if (!string.IsNullOrEmpty(DsOt.Rows[0]["OtComponentType"].ToString())) { 
        
        #line default
        #line hidden
        
        #line 46 "D:\LS10\Web\Asset\Summary\Ot.aspx"
      // The stored integer is read through FixDbNull<int>, cast to the OtComponentType enum and
      // printed with the enum's ToString. A value with no matching enum member prints as the
      // number itself.
      @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Component type", Data = ((OtComponentType)LS.Utils.FixDbNull<int>(DsOt.Rows[0]["OtComponentType"])).ToString(), Icon = "hardware.gif"})); 
        
        #line default
        #line hidden
@__w.Write("\n        ");

#line 47 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 48 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     if (!string.IsNullOrEmpty(DsOt.Rows[0]["OTMainModuleRoute"].ToString())) { 
        
        #line default
        #line hidden
        
        #line 49 "D:\LS10\Web\Asset\Summary\Ot.aspx"
      // The route is passed through FixDbNull<string> as the row data and shown with the cluster
      // icon.
      @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Route", Data = LS.Utils.FixDbNull<string>(DsOt.Rows[0]["OTMainModuleRoute"]), Icon = "cluster16.png"})); 
        
        #line default
        #line hidden
@__w.Write("\n        ");

#line 50 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 51 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     if (!string.IsNullOrEmpty(DsOt.Rows[0]["OtPartNumber"].ToString())) { 
        
        #line default
        #line hidden
        
        #line 52 "D:\LS10\Web\Asset\Summary\Ot.aspx"
      // The part number uses the same FixDbNull<string> read and is shown with the sort-number
      // icon.
      @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Part number", Data = LS.Utils.FixDbNull<string>(DsOt.Rows[0]["OtPartNumber"]), Icon = "sort-number.png"})); 
        
        #line default
        #line hidden
@__w.Write("\n        ");

#line 53 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     } 
        
        #line default
        #line hidden
        
        #line 54 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     // Adds one row per DsOtExtendedInfo row, in table order. Each row is titled by its Key column
     // and shows its Value column. Repeated keys are written as many times as they occur.
     if (DsOtExtendedInfo.Rows.Count > 0) { 
        
        #line default
        #line hidden
        
        #line 55 "D:\LS10\Web\Asset\Summary\Ot.aspx"
         foreach (DataRow drOtExtendedInfo in DsOtExtendedInfo.Rows) {
            
            #line default
            #line hidden
            
            #line 56 "D:\LS10\Web\Asset\Summary\Ot.aspx"
          // Key and Value are converted with ToString directly, so a DBNull in either gives an
          // empty title or empty data. Every extended row uses the services icon.
          @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = drOtExtendedInfo["Key"].ToString(), Data = drOtExtendedInfo["Value"].ToString(), Icon = "services.png"})); 
            
            #line default
            #line hidden
@__w.Write("\n            ");

#line 57 "D:\LS10\Web\Asset\Summary\Ot.aspx"
         } 
        
        #line default
        #line hidden
        
        #line 58 "D:\LS10\Web\Asset\Summary\Ot.aspx"
     } 
        
        #line default
        #line hidden
// Closes the details table and opens a second table with id otScanInfoTemp. Its body stays empty
// when neither scan source below is available.
@__w.Write("\n    </table>\n\n    <table id=\"otScanInfoTemp\">\n        <tbody>\n            ");

#line 63 "D:\LS10\Web\Asset\Summary\Ot.aspx"
         // Scan rows appear when OtScannedBy is set or when the first DsOt row has a non-empty
         // OtScanTargetName. A non-null OtScannedBy supplies all four values; otherwise each comes
         // from the matching DsOt column.
         if (OtScannedBy != null || !string.IsNullOrEmpty(LS.Utils.FixDbNull<string>(DsOt.Rows[0]["OtScanTargetName"]))) { 
        
        #line default
        #line hidden
        
        #line 64 "D:\LS10\Web\Asset\Summary\Ot.aspx"
          // Without OtScannedBy the sensor name comes from OtSensorName. That column may be empty
          // even though the target-name test above passed. None of the four scan rows sets an
          // icon.
          @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Scan server (OT)", Data = OtScannedBy == null ? DsOt.Rows[0]["OtSensorName"].ToString() : OtScannedBy.SensorName})); 
        
        #line default
        #line hidden
@__w.Write("\n                ");

#line 65 "D:\LS10\Web\Asset\Summary\Ot.aspx"
          // The target comes from ScanTargetName on OtScannedBy when it is set, otherwise from the
          // OtScanTargetName column that satisfied the test above.
          @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Target", Data = OtScannedBy == null ? DsOt.Rows[0]["OtScanTargetName"].ToString() : OtScannedBy.ScanTargetName})); 
        
        #line default
        #line hidden
@__w.Write("\n                ");

#line 66 "D:\LS10\Web\Asset\Summary\Ot.aspx"
          // The protocol follows the same choice between OtScannedBy and the OtProtocolName
          // column.
          @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "Protocol", Data = OtScannedBy == null ? DsOt.Rows[0]["OtProtocolName"].ToString() : OtScannedBy.ProtocolName})); 
        
        #line default
        #line hidden
@__w.Write("\n                ");

#line 67 "D:\LS10\Web\Asset\Summary\Ot.aspx"
          // The port is converted with ToString in both branches. When it is read from the table,
          // a DBNull prints as an empty value.
          @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new AssetSummaryRow() { Title = "On Port", Data = OtScannedBy == null ? DsOt.Rows[0]["OtPort"].ToString() : OtScannedBy.Port.ToString()})); 
        
        #line default
        #line hidden
@__w.Write("\n            ");

#line 68 "D:\LS10\Web\Asset\Summary\Ot.aspx"
         } 
        
        #line default
        #line hidden
// Closes the scan table. Both tables exist only inside the outer gate, so no empty table shells
// are written when it fails.
@__w.Write("\n        </tbody>\n    </table>\n");

#line 71 "D:\LS10\Web\Asset\Summary\Ot.aspx"
 } 

#line default
#line hidden
    }

    /// <summary>
    /// Same initialization order as the other pages: base setup, control tree with the render
    /// delegate, file dependencies, then request validation.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    protected override void FrameworkInitialize() {
        base.FrameworkInitialize();
        this.@__BuildControlTree(this);
        this.AddWrappedFileDependencies(asset_summary_ot_aspx.@__fileDependencies);
        // Request validation is switched on last, after the control tree and the dependencies are
        // in place.
        this.Request.ValidateInput();
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override int GetTypeHashCode() {
        // Fixed constant for this page type, returned unchanged by every instance.
        return 152256275;
    }

    [System.Diagnostics.DebuggerNonUserCode()]
    public override void ProcessRequest(HttpContext context) {
        // Passes the request to the base page's processing, which reaches FrameworkInitialize and
        // then the render delegate.
        base.ProcessRequest(context);
    }
}
}
