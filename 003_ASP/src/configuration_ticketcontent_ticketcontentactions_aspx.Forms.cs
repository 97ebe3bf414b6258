/*
 * Builds the forms of a ticket-content configuration page and writes their HTML, filling lists
 * from the DataTable that DB.ExecuteDataset returns for each SQL text. Each builder method obtains
 * an HtmlForm, from HttpRuntime.WebObjectActivator when one is registered. It stores the form in a
 * page field, sets its post options, and then either attaches a render method or adds fixed
 * markup. Request["id"] is read as a team id by the ticket-type list and as a ticket type id by
 * the custom-field layout. renderCustomField recurses from a field to its values and on to the
 * fields linked under each value.
 */
namespace ASP {
    #line 1 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 3 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Linq;
    
    #line default
    #line hidden
    
    #line 4 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 5 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 6 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 7 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 8 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 10 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Web.UI.WebControls.WebParts;
    
    #line default
    #line hidden
    
    #line 11 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 12 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 13 "~/configuration/TicketContent/TicketContentActions.aspx"
    using System.Data;
    
    #line default
    #line hidden
    
    #line 14 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 16 "~/configuration/TicketContent/TicketContentActions.aspx"
    using LS;
    
    #line default
    #line hidden
    
    #line 17 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 18 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 19 "~/configuration/TicketContent/TicketContentActions.aspx"
    using LS.Enums;
    
    #line default
    #line hidden
    
    #line 20 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 21 "~/configuration/TicketContent/TicketContentActions.aspx"
    
    #line default
    #line hidden
    
    #line 22 "~/configuration/TicketContent/TicketContentActions.aspx"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 23 "~/configuration/TicketContent/TicketContentActions.aspx"
    using LS.Extensions;
    
    #line default
    #line hidden
    
    #line 24 "~/configuration/TicketContent/TicketContentActions.aspx"
    using LS.Controllers.Helpdesk;
    
    #line default
    #line hidden
    
    public partial class configuration_ticketcontent_ticketcontentactions_aspx : configuration_TicketContent_TicketContentActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor call, so the dependency list below is built once for the
        /// page type and then shared by every later instance.
        /// </summary>
        static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list for the page markup and its code file. The constructor
        /// computes it once from two virtual paths and keeps it statically for all instances.
        /// </summary>
        static object @__fileDependencies;

        /// <summary>
        /// Writes one custom field as a draggable, already-selected box, followed by its values.
        /// Each value is a drop zone that holds the fields linked under it for the ticket type in
        /// Request["id"]. The row must carry fieldid, name, type, agentOnly, requiredOnCreation and
        /// requiredOnClosing. Output goes through Response.Write. The method calls itself for every
        /// linked field, so one top-level call emits the whole subtree.
        /// </summary>
        private void renderCustomField(System.Data.DataRow customField) {
            
            #line 381 "~/configuration/TicketContent/TicketContentActions.aspx.cs"

// Loads every stored value of this field. The join to the field row gives each value row the
// field's type column, which the On/Off caption below reads. The rows come back sorted by the
// visible column, so that column sets the order of the value drop zones. A field with no stored
// values returns an empty table, which leaves only the Values heading.
DataTable rows = DB.ExecuteDataset("SELECT * FROM htblcustomfieldvalues JOIN htblcustomfields ON htblcustomfields.fieldid = htblcustomfieldvalues.fieldid WHERE htblcustomfields.fieldid=@fieldid ORDER BY visible", new IDbDataParameter[] { DB.NewDBParameter("@fieldid", customField["fieldid"])});

// Each flag becomes either the bare attribute checked or an empty string, and that is spliced into
// its checkbox tag below. For example, agentOnly true gives <input type="checkbox"
// class="agentsOnly" checked>, while false gives the same tag with a blank gap. The direct bool
// casts need a non-null boolean in each column; a DBNull throws InvalidCastException before
// anything is written.
string agentOnlyChecked = (bool)customField["agentOnly"] ? "checked" : "";
string requiredOnCreationChecked = (bool)customField["requiredOnCreation"] ? "checked" : "";
string requiredOnClosingChecked = (bool)customField["requiredOnClosing"] ? "checked" : "";

            
            #line default
            #line hidden
            
            #line 389 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 // Opens the field box with the draggable classes plus selected, and an inline position reset and
 // indent. data-id takes the form custom_<fieldid>, so field 12 gives custom_12. The available
 // list in the layout form writes the same prefix, so one field carries one identifier in either
 // pane.
 Response.Write("<div class=\"draggable drag ui-draggable ui-draggable-handle selected\" data-id=custom_" + customField["fieldid"]?.ToString() + " style=\"position: relative; z-index: auto; left: 0px; top: 0px;margin: 7px 0px 7px 25px;\">");
 Response.Write("<div class=\"titleBar\">");
 // Image paths here start with the string LS.General.PathPrefix() returns, followed by images/ and
 // the file name.
 Response.Write("<img src=\""+LS.General.PathPrefix()+"images/drag.png\" width=\"13\" height=\"13\" class=\"moveImg\" title=\"Drag me\" style=\"margin-right: 5px;\">");
 // The field name is HTML-encoded before it reaches the page.
 Response.Write(HttpUtility.HtmlEncode(customField["name"]));
 // The grey type label casts the type column to LS.Enums.CustomFieldType and writes the
 // HTML-encoded GetDescription() result. The column must hold a boxed value of the enum's
 // underlying type, or the unboxing cast throws.
 Response.Write("<span style='font-size: 10px;color: rgb(168, 168, 168);margin-left:5px;'>("+ HttpUtility.HtmlEncode(((LS.Enums.CustomFieldType)customField["type"]).GetDescription()) + ")</span>");
 // The close and minimize images are identified only by their classes; nothing in this method
 // binds behaviour to them.
 Response.Write("<img src=\""+LS.General.PathPrefix()+"images/close.png\" class=\"close\">");
 Response.Write("<img src=\""+LS.General.PathPrefix()+"images/minus2.png\" class=\"minimize\">");
 Response.Write("</div>");
 // fieldContent holds the three flag checkboxes and the values list. Everything up to its closing
 // tag at the end of the method is inside it, including nested fields.
 Response.Write("<div class=\"fieldContent\">");
 Response.Write("<div class=\"checkBoxContainer\">");
 Response.Write("<div>");

// The checkbox classes tell the three flags apart: agentsOnly for agentOnly, req for
// requiredOnCreation, and requiredOnClosing for requiredOnClosing. None of them has a name
// attribute, so a plain form post would not carry them.
Response.Write("<input type=\"checkbox\" class=\"agentsOnly\" " + agentOnlyChecked + ">");

 Response.Write("<span>Agents Only</span>");
 
#line default
#line hidden
            
            #line 401 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 Response.Write("</div>");
 Response.Write("<div>");

// req mirrors requiredOnCreation, even though its label reads only Required.
Response.Write("<input type=\"checkbox\" class=\"req\" " + requiredOnCreationChecked + ">");

 Response.Write("<span>Required</span>");
 
#line default
#line hidden
            
            #line 403 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 Response.Write("</div>");
 Response.Write("<div>");

Response.Write("<input type=\"checkbox\" class=\"requiredOnClosing\" " + requiredOnClosingChecked + ">");

 Response.Write("<span>Required for Closing</span>");
 
#line default
#line hidden
            
            #line 405 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 Response.Write("</div>");
 Response.Write("</div>");
 Response.Write("<div>");
 // The Values heading is written even when a field's values are all empty or absent, so such a
 // field shows an empty section.
 Response.Write("<p class='valueTitle'>Values</p>");
 Response.Write("</div>");

// Visits the value rows in visible order; each non-empty value becomes one drop zone.
foreach (DataRow dv in rows.Rows)//Add values
{
    // Empty strings are skipped, so they get no drop zone and no linked-field lookup. The string
    // cast requires the value column to hold text; a DBNull would make the cast throw before
    // IsNullOrEmpty is reached.
    if (!string.IsNullOrEmpty((string)dv["value"]))
    {


        // Finds the fields placed under this value for the ticket type in Request["id"]. Value
        // links point at the ticket type's field entry (tickettypecustomfieldid), which is joined
        // back to the custom field definition, and orderindex sets their order. This runs once per
        // non-empty value at every level of nesting, so a deep tree costs one query per value
        // visited.
        DataTable custFields = DB.ExecuteDataset(@"SELECT * FROM htbltickettypecustomfield 
                JOIN htblcustomfieldvaluelinks ON htblcustomfieldvaluelinks.fieldid = htbltickettypecustomfield.tickettypecustomfieldid
                JOIN htblcustomfields ON htblcustomfields.fieldid = htbltickettypecustomfield.fieldid
                WHERE fieldvalueid = @fieldvalueid AND htbltickettypecustomfield.tickettypeid = @ticketType
                ORDER BY orderindex", new IDbDataParameter[] { DB.NewDBParameter("@fieldvalueid",dv["fieldvalueid"]), DB.NewDBParameter("@ticketType",Request["id"])});



    

            
            #line default
            #line hidden
            
            #line 433 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 // Wrapper for one value; the angle image floats to the left of the drop zone that follows.
 Response.Write("<div>");
 Response.Write("<img style='float: left;margin-left:3px;  margin-top: 5px;' alt='' src='/images/angle.png' valign='absbottom' width='16' height='16'>");
 // The drop zone id is fieldValue_<fieldvalueid>, so value 42 gives fieldValue_42, and each zone
 // maps back to one stored value row.
 Response.Write("<div class=\"droppable fieldValue ui-droppable\" id=\"fieldValue_" + dv["fieldvalueid"]?.ToString() + "\">");
 Response.Write("<div class='titlebar noSort' style=\"margin-bottom: 5px;\">");
 // Chooses the caption. For a field of type 3, the stored strings "1" and "0" show as On and Off;
 // anything else is HTML-encoded and shown as stored. For example, type 3 with "1" gives On, type
 // 3 with "yes" gives yes, and type 1 with "1" gives 1. Both casts need type to be an int and
 // value to be a string.
 Response.Write("<span class=\"titleSpan\">" + ((int)dv["type"] == 3 && (string)dv["value"] == "1" ? "On" : ((int)dv["type"] == 3 && (string)dv["value"] == "0" ? "Off" : HttpUtility.HtmlEncode(dv["value"]))) + "</span>");
 Response.Write("<img src=\""+LS.General.PathPrefix()+"images/small_plus.png\" class=\"dropImg\" style=\"float: right;\">");
 Response.Write("</div>");
 
#line default
#line hidden
            
            #line 441 "~/configuration/TicketContent/TicketContentActions.aspx.cs"

// Recursion: each field linked under this value is drawn by this same method inside the value's
// drop zone, so the HTML nesting mirrors the chain of value links. The walk ends at values that
// have no linked fields for this ticket type. For example, field A with value x linking field B
// gives A's box, then x's zone, then B's box inside it.
foreach (DataRow cf in custFields.Rows)
{
    renderCustomField(cf);
}
            
            #line default
            #line hidden
            
            #line 445 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 // Closes the drop zone and then the value wrapper, after any nested fields.
 Response.Write("</div>");
 Response.Write("</div>");
 
#line default
#line hidden
            
            #line 447 "~/configuration/TicketContent/TicketContentActions.aspx.cs"

    }
}
            
            #line default
            #line hidden
            
            #line 449 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
 // Closes fieldContent and then the outer box, after every value and nested field, so a nested box
 // always ends inside its parent.
 Response.Write("</div>");
 Response.Write("</div>");
 
        }
        
        /// <summary>
        /// Every instance records the page's virtual path. Only an instance that finds
        /// __initialized false builds the dependency list. It then sets the flag, so later
        /// instances reuse the stored list instead of rebuilding it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        public configuration_ticketcontent_ticketcontentactions_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/TicketContent/TicketContentActions.aspx";
            // The check reads the static flag, so it passes on the first construction of the page
            // type and again after any attempt that threw before the flag was set.
            if ((global::ASP.configuration_ticketcontent_ticketcontentactions_aspx.@__initialized == false)) {
                // The two entries are the page markup and its code file; the array size matches
                // them exactly.
                dependencies = new string[2];
                dependencies[0] = "~/configuration/TicketContent/TicketContentActions.aspx";
                dependencies[1] = "~/configuration/TicketContent/TicketContentActions.aspx.cs";
                // GetWrappedFileDependencies converts the virtual paths, and the result goes into
                // the static field shared by every instance of the page type.
                global::ASP.configuration_ticketcontent_ticketcontentactions_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the list is stored, so the branch above runs again if
                // the conversion throws.
                global::ASP.configuration_ticketcontent_ticketcontentactions_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the ticket-type selection form and stores it in frmchangetypes. The form holds
        /// no child controls; __Renderfrmchangetypes writes its body when the form renders, so the
        /// SQL inside runs at render time, not here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmchangetypes() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // WebObjectActivator is an optional service provider on HttpRuntime. When one is set,
            // the form comes from it and is cast to HtmlForm; otherwise the form is constructed
            // directly.
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // The field is assigned before the form is configured, so other page code sees the
            // same instance.
            this.frmchangetypes = @__ctrl;
            @__ctrl.ID = "frmchangetypes";
            @__ctrl.Method = "post";
            // The multipart/form-data encoding lets the post carry file uploads as well as
            // ordinary fields.
            @__ctrl.Enctype = "multipart/form-data";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            // The class is set through IAttributeAccessor, which writes it as a raw attribute on
            // the form tag. frmConfigPopup is the class most of these forms share; typefieldform
            // alone leaves it out.
            @__tmpAttrAccessor.SetAttribute("class", "frmConfigPopup");
            // Registering the render method defers the body, so the form writes it through
            // __Renderfrmchangetypes during rendering instead of holding prebuilt child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderfrmchangetypes));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes one checkbox row per ticket type for the team whose id is in Request["id"], with
        /// the team's current types pre-checked, followed by an empty hidden typeids input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private void @__Renderfrmchangetypes(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __w.Write(" \n        ");
            
            #line 510 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
    
    // Builds the list from two disjoint halves: types with no team link at all, each with checked
    // 0, and types linked to the team in Request["id"], each with checked 1. A type linked only to
    // other teams falls in neither half and is not listed. Because the first half excludes every
    // type with any team link, no type appears twice, and the union is sorted by typename.
    // Example: type A with no team rows gives (A, 0); type B linked to teams 1 and 2, with id 2,
    // gives (B, 1); type C linked only to team 1 is left out.
    DataTable dtypes = DB.ExecuteDataset("SELECT tickettypeid, typename, icon, checked FROM \n" +
                                        "                                                (SELECT tickettypeid, typename, icon, 0 AS checked\n" +
                                        "                                                FROM htbltickettypes WHERE (tickettypeid NOT IN (SELECT tickettypeid FROM htbltickettypeteams))\n" +
                                        "                                                UNION\n" +
                                        "                                                SELECT htbltickettypes_1.tickettypeid, htbltickettypes_1.typename, htbltickettypes_1.icon, 1 AS checked\n" +
                                        "                                                FROM htbltickettypes AS htbltickettypes_1 INNER JOIN\n" +
                                        "                                                htbltickettypeteams AS htbltickettypeteams_1 ON htbltickettypes_1.tickettypeid = htbltickettypeteams_1.tickettypeid\n" +
                                        "                                                WHERE     (htbltickettypeteams_1.teamid = @p1)) AS P\n" +
                                        "                                            ORDER BY typename", new IDbDataParameter[] { DB.NewDBParameter("@p1", Request["id"])});

            
            #line default
            #line hidden
            
            #line 518 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
    // The table sits beside the prompt because of its left margin and negative top margin, and it
    // scrolls once it grows past 250px.
    __w.Write(" \n" +
                                        "        <p>Select ticket types:</p>\n" +
                                        "        <table id=\"ttypes\" style=\"display: block; margin-left: 120px; max-height: 250px; overflow-y: auto; margin-top: -32px;\">\n            ");
            
            #line default
            #line hidden
            
            #line 520 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
             // Rows arrive in typename order. An empty result writes only the prompt, an empty
             // table and the hidden input.
             foreach (DataRow dr in dtypes.Rows) {
                
            
            #line default
            #line hidden
            
            #line 521 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
        __w.Write("\n" +
                    "                <tr>\n" +
                    "                    <td><input type=\"checkbox\" ");
            
            #line default
            #line hidden
            
            #line 523 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
// checked comes from the literals 0 and 1 in the SQL, so its text is "1" only for types linked to
// this team; only those rows get checked="checked".
__w.Write((dr["checked"].ToString() == "1" ? "checked=\"checked\"" : ""));
            
            #line default
            #line hidden
            
            #line 523 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                    // The checkbox id is type<tickettypeid>, and
                                                                                                                    // data-tid repeats the bare id, so id 7 gives
                                                                                                                    // id="type7" data-tid="7". The label below points
                                                                                                                    // its for attribute at the same type<id>, so
                                                                                                                    // clicking the icon or the name toggles the box.
                                                                                                                    __w.Write(" id=\"type");
            
            #line default
            #line hidden
            
            #line 523 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                             __w.Write(HttpUtility.HtmlEncode(dr["tickettypeid"]));
            
            #line default
            #line hidden
            
            #line 523 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                       __w.Write("\" data-tid=\"");
            
            #line default
            #line hidden
            
            #line 523 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                                   __w.Write(HttpUtility.HtmlEncode(dr["tickettypeid"]));
            
            #line default
            #line hidden
            
            #line 523 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                                                             __w.Write("\"/></td>\n" +
                    "                    <td><label for=\"type");
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(HttpUtility.HtmlEncode(dr["tickettypeid"]));
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                       __w.Write("\"><img alt=\"\" src=\"");
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
// The icon path is the LS.General.PathPrefix() string, then helpdesk/icons/, then the icon column.
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                       __w.Write("helpdesk/icons/");
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                              // The icon file name is URL-encoded because it is
                                                                                                              // part of the src path. The type name beside it is
                                                                                                              // HTML-encoded as element text.
                                                                                                              __w.Write(HttpUtility.UrlEncode(dr["icon"].ToString()));
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                  __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;<span>");
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                                                                                       __w.Write(HttpUtility.HtmlEncode(dr["typename"]));
            
            #line default
            #line hidden
            
            #line 524 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                                                                                                                        __w.Write("</span></label></td>\n" +
                    "                </tr>  \n            ");
            
            #line default
            #line hidden
            
            #line 525 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
         } 
            
            #line default
            #line hidden
            
            #line 525 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            // typeids is written with no value; nothing in this method fills it.
            __w.Write("\n        </table>\n        <input type=\"hidden\" id=\"typeids\" name=\"typeids\"/>\n    ");
            
            #line default
            #line hidden
            
            #line 528 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            
        }
        
        /// <summary>
        /// Creates the add-ticket-type form with the same activator-or-new steps, stores it in
        /// addtickettype, and leaves its body to __Renderaddtickettype.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControladdtickettype() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.addtickettype = @__ctrl;
            @__ctrl.ID = "addtickettype";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmpAttrAccessor.SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderaddtickettype));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the inputs for a new ticket type: name, default agent, icon, default team, and
        /// several options whose choices are fixed numeric codes in the markup. Two SQL queries
        /// fill the agent and team lists; the icon list comes from icons.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private void @__Renderaddtickettype(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The name box carries the classes required and nospecialsigns; this method only
            // writes them and checks nothing.
            __w.Write("\n    <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;font-size:12px\">\n    " +
                    "    <tr>\n            <td>Name:</td>\n            <td><input type=\"text\" i" +
                    "d=\"typename\" name=\"typename\" class=\"required stylish nospecialsigns\" style=\"wid" +
                    "th: 220px;\"/></td>\n        </tr>\n        <tr>\n            <td>Default agent:<" +
                    "/td>\n            <td>\n                ");
            
            #line 536 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            // Offers only agents whose active flag is 1 and whose user id is above zero, sorted by
            // user name. The query takes no parameters, so every request sees the same list.
            DataTable dtss = DB.ExecuteDataset(@"SELECT htblagents.agentid, htblusers.name 
                                                            FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid 
                                                            WHERE (htblagents.active = 1) AND htblusers.userid > 0
                                            ORDER BY name ASC");

            
            #line default
            #line hidden
            
            #line 541 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            // The first option, value 0, is selected by default, so a post without a choice sends
            // defagent=0.
            __w.Write("\n" +
                        "                <select name=\"defagent\" title=\"defagent\" id=\"defagent\">\n" +
                        "                    <option value=\"0\">None selected...</option>\n" +
                        "                    ");
            
            #line default
            #line hidden
            
            #line 543 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     // One option per matching agent; with no matching agents, only the None
                     // selected option remains.
                     foreach (System.Data.DataRow dr in dtss.Rows) { 
            
            #line default
            #line hidden
            
            #line 544 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n" +
                        "                        <option value=\"");
            
            #line default
            #line hidden
            
            #line 545 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
// The option value is the agent id and the text is the user's name, both HTML-encoded.
__w.Write(HttpUtility.HtmlEncode(dr["agentid"]));
            
            #line default
            #line hidden
            
            #line 545 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                  __w.Write("\">");
            
            #line default
            #line hidden
            
            #line 545 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                  __w.Write(HttpUtility.HtmlEncode(dr["name"]));
            
            #line default
            #line hidden
            
            #line 545 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                 __w.Write("</option>\n" +
                        "                    ");
            
            #line default
            #line hidden
            
            #line 546 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     } 
            
            #line default
            #line hidden
            
            #line 546 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    __w.Write("\n                </select>\n            </td>\n        </tr>\n        <tr>\n" +
                    "            <td>Icon:</td>\n            <td>\n                <select name=\"i" +
                    "con\" title=\"icon\" id=\"icon\">\n                    ");
            
            #line default
            #line hidden
            
            #line 552 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     // Each entry of icons becomes one option, in the collection's own order. The
                     // string is appended to the helpdesk/icons/ path inside the option's CSS
                     // url(), and it is HTML-encoded in the value and the visible text. The
                     // browser therefore posts the plain string as icon.
                     foreach (string i in icons)
                    { 
            
            #line default
            #line hidden
            
            #line 554 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n                        <option style=\"background-image: url(");
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                            __w.Write("helpdesk/icons/");
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                  __w.Write(i);
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                          __w.Write("); background-repeat: no-repeat; background-position-y: center; padding-left: 20" +
                        "px;\" value=\"");
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                             __w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                 __w.Write("\">");
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                           __w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 555 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                             __w.Write("</option>\n                    ");
            
            #line default
            #line hidden
            
            #line 556 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    } 
            
            #line default
            #line hidden
            
            #line 556 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    __w.Write("\n                </select>\n            </td>\n        </tr>\n        <tr>" +
                    "\n            <td>Agent team:</td>\n            <td>\n                ");
            
            #line default
            #line hidden
            
            #line 561 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            // Teams are listed by name with no empty choice. Unless another is picked, the first
            // team in name order is posted as defteam; with no teams, the select has no options.
            DataTable dstt = DB.ExecuteDataset("SELECT teamid, teamname, color FROM htblteams ORDER BY teamname");

            
            #line default
            #line hidden
            
            #line 562 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n" +
                        "                <select id=\"defteam\" name=\"defteam\">\n" +
                        "                    ");
            
            #line default
            #line hidden
            
            #line 564 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     foreach (System.Data.DataRow dr in dstt.Rows) { 
            
            #line default
            #line hidden
            
            #line 565 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n" +
                        "                        <option value=\"");
            
            #line default
            #line hidden
            
            #line 566 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(HttpUtility.HtmlEncode(dr["teamid"]));
            
            #line default
            #line hidden
            
            #line 566 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                  __w.Write("\" style=\"color: ");
            
            #line default
            #line hidden
            
            #line 566 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                      // Each option is tinted with the team's stored
                                                                      // color, HTML-encoded into its inline style.
                                                                      __w.Write(HttpUtility.HtmlEncode(dr["color"]));
            
            #line default
            #line hidden
            
            #line 566 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                            __w.Write(";\">");
            
            #line default
            #line hidden
            
            #line 566 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                               __w.Write(HttpUtility.HtmlEncode(dr["teamname"]));
            
            #line default
            #line hidden
            
            #line 566 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                             __w.Write("</option>\n" +
                        "                    ");
            
            #line default
            #line hidden
            
            #line 567 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     } 
            
            #line default
            #line hidden
            
            #line 567 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    // The remaining rows are fixed markup. Note type has codes 1 and 2,
                    // description mode has codes 1 to 3 with 2 (Optional) preselected, and extra
                    // options has codes 1 to 3 with 1 listed first and so chosen by default. Four
                    // checkboxes follow, and the browser posts each only when ticked.
                    __w.Write("\n                </select>\n            </td>\n        </tr>\n        <tr>\n  " +
                    "          <td>Default note type:</td>\n            <td><select name=\"defnotety" +
                    "pe\" id=\"defnotetype\">\n                <option value=\"1\">Public reply</option>" +
                    "\n                <option value=\"2\">Internal note</option>\n            </selec" +
                    "t></td>\n        </tr>\n        <tr>\n            <td>Ticket description:</td>\n  " +
                    "          <td>\n                <select id=\"initialdescription\" name=\"initialde" +
                    "scription\">\n                    <option value=\"1\">Required</option>\n          " +
                    "          <option value=\"2\" selected=\"selected\">Optional</option>\n             " +
                    "       <option value=\"3\">Invisible</option>\n                </select>\n        " +
                    "    </td>\n        </tr>\n        <tr>\n            <td>Extra new ticket options:</td" +
                    ">\n            <td>\n                <select id=\"extraticketoptions\" name=\"extr" +
                    "aticketoptions\">\n                    <option value=\"1\">Visible</option>\n       " +
                    "             <option value=\"2\">Only for agents</option>\n                    <opt" +
                    "ion value=\"3\">Invisible</option>\n                </select>\n            </td>" +
                    "\n        </tr>\n        <tr>\n            <td><label for=\"addccusers\">User may a" +
                    "dd cc users:</label></td>\n            <td><input type=\"checkbox\" id=\"addccuser" +
                    "s\" name=\"addccusers\"/></td>\n        </tr>\n        <tr>\n            <td><label " +
                    "for=\"initialpriority\">User sets initial priority:</label></td>\n            <" +
                    "td><input type=\"checkbox\" id=\"initialpriority\" name=\"initialpriority\"/></td>" +
                    "\n        </tr>\n        <tr>\n            <td><label for=\"ignoredefaultstate\">Ig" +
                    "nore default state:</label></td>\n            <td><input type=\"checkbox\" id=\"ign" +
                    "oredefaultstate\" name=\"ignoredefaultstate\"/></td>\n        </tr>\n        <tr>\n  " +
                    "          <td><label for=\"timeworked\">Worktime tracking:</label></td>\n          " +
                    "  <td><input type=\"checkbox\" id=\"timeworked\" name=\"timeworked\"/></td>\n        </" +
                    "tr>\n    </table>\n");
        }
        
        /// <summary>
        /// Builds the state form from fixed content. Unlike the render-method builders, its whole
        /// body is one LiteralControl added through IParserAccessor.AddParsedSubObject, since the
        /// markup reads no data. It posts statename, description, trackaswork and a hidden color
        /// that starts at #000000. The visible colorSelect2 box has no name, so it is never posted
        /// itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmpAttrAccessor.SetAttribute("class", "frmConfigPopup");
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            // The literal becomes the form's only child, so the form renders it as it renders any
            // child control.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \n    <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;" +
                        "font-size:12px\">\n        <tr>\n            <td>Name:</td>\n            <td><i" +
                        "nput type=\"text\" id=\"statename\" name=\"statename\" class=\"required\"/></td>\n    " +
                        "    </tr>\n        <tr>\n            <td>Description:</td>\n            <td><i" +
                        "nput type=\"text\" id=\"description\" name=\"description\"/></td>\n        </tr>\n" +
                        "        <tr>\n            <td>Color:</td>\n            <td><input type=\"text\" " +
                        "id=\"colorSelect2\" style=\"background-color: #000000; color: #000000; width: " +
                        "50px; cursor: pointer;\"/></td>\n        </tr>\n        <tr>\n            <td><la" +
                        "bel for=\"trackaswork\">Track as work:</label></td>\n            <td><input ty" +
                        "pe=\"checkbox\" id=\"trackaswork\" name=\"trackaswork\"/></td>\n        </tr>\n    </t" +
                        "able>\n    <input type=\"hidden\" id=\"color\" name=\"color\" value=\"#000000\"/>\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Uses the same literal approach as Form1, for a priority form. It holds the priority
        /// name, a nameless colorSelect3 picker box and a hidden color input starting at #000000,
        /// which is the color that gets posted.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm2() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.Form2 = @__ctrl;
            @__ctrl.ID = "Form2";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmpAttrAccessor.SetAttribute("class", "frmConfigPopup");
            global::System.Web.UI.IParserAccessor @__parser;
            @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(" \n    <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;" +
                        "font-size:12px\">\n        <tr>\n            <td>Name:</td>\n            <td><i" +
                        "nput type=\"text\" id=\"priority\" name=\"priority\" class=\"required\"/></td>\n    " +
                        "    </tr>\n        <tr>\n            <td>Color:</td>\n            <td><input ty" +
                        "pe=\"text\" id=\"colorSelect3\" style=\"background-color: #000000; color: #000000" +
                        "; width: 50px; cursor: pointer;\"/></td>\n        </tr>\n    </table>\n    <input" +
                        " type=\"hidden\" id=\"color\" name=\"color\" value=\"#000000\"/>\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the custom-field form. Its type list depends on data, so the body comes from
        /// __RenderForm3 rather than a literal.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm3() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.Form3 = @__ctrl;
            @__ctrl.ID = "Form3";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmpAttrAccessor.SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderForm3));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes name, info text, a type select and five value rows, then an add-value link and
        /// two hidden inputs. Nothing here reads Request.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private void @__RenderForm3(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __w.Write(" \n" +
                    "    <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif; fo" +
                    "nt-size: 12px; table-layout: fixed;\">\n        <tr>\n            <td>Name:</td>\n     " +
                    "       <td><input type=\"text\" id=\"name\" name=\"name\" class=\"required\"/></td>\n  " +
                    "      </tr>\n        <tr>\n            <td>Info:</td>\n            <td><textarea i" +
                    "d=\"labeltext\" name=\"labeltext\" style=\"width: 160px;\"></textarea></td>\n        <" +
                    "/tr>\n        <tr>\n            <td>Type:</td>\n            <td>\n                <" +
                    "select id=\"fieldType\" title=\"type\" name=\"type\" style=\"font-size:11px;\">\n        " +
                    "            ");
            
            #line 733 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     // The type list comes from HDCustomFieldController.LoadCustomFieldTypes().
                     // Each row supplies typeid as the option value and typename as its text, both
                     // HTML-encoded, in the order that call returns.
                     foreach (DataRow dr in HDCustomFieldController.LoadCustomFieldTypes().Rows) { 
            
            #line default
            #line hidden
            
            #line 734 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n" +
                        "                        <option value=\"");
            
            #line default
            #line hidden
            
            #line 735 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(HttpUtility.HtmlEncode(dr["typeid"]));
            
            #line default
            #line hidden
            
            #line 735 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                  __w.Write("\">");
            
            #line default
            #line hidden
            
            #line 735 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                  __w.Write(HttpUtility.HtmlEncode(dr["typename"]));
            
            #line default
            #line hidden
            
            #line 735 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                 __w.Write("</option>\n" +
                        "                    ");
            
            #line default
            #line hidden
            
            #line 736 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     } 
            
            #line default
            #line hidden
            
            #line 736 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    __w.Write("\n                </select>\n            </td>\n        </tr>\n        <" +
                    "tr class=\"addcustomvalues\">\n            <td>Values:</td>\n            <td>&nbs" +
                    "p;</td>\n        </tr>  \n        <tr>\n            <td>&nbsp;</td>\n            <" +
                    "td>\n                <table id=\"valuestable\" style=\"width: 100%; margin: 0px; " +
                    "padding: 0px;\">      \n                    ");
            
            #line default
            #line hidden
            
            #line 744 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     // Writes exactly five value rows, with i from 1 to 5. Names append i with no
                     // separator: i = 1 gives color1, color21 and val1, and i = 5 gives color5,
                     // color25 and val5. Within this range, the three name families never collide.
                     for (int i = 1; i < 6; i++) { 
            
            #line default
            #line hidden
            
            #line 745 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n" +
                        "                        <tr class=\"addcustomvalues\">\n" +
                        "                            <td><div class=\"customfieldcolorselects\" st" +
                        "yle=\"margin-top: -6px;float:right;\">\n" +
                        "                                <input type=\"hidden\" class=\"colors\" id=\"color");
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                          __w.Write("\" name=\"color");
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                 __w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                    __w.Write("\"/><input type=\"hidden\" class=\"colors2\" id=\"color2");
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                          __w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                        __w.Write("\" name=\"color2");
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                __w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 747 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                               __w.Write("\"/>\n" +
                        "                                <img alt=\"\" width=\"16\" height=\"16\" src=\"");
            
            #line default
            #line hidden
            
            #line 748 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 748 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                  // Every row shows the same swatch image,
                                                                  // images/dynamic/FFFFFF.png under the path prefix,
                                                                  // while both hidden color inputs start with no
                                                                  // value.
                                                                  __w.Write("images/dynamic/FFFFFF.png\"/>\n" +
                        "                                </div>\n                            <" +
                        "/td>\n                            <td>\n                                " +
                        "<input style=\"width: 160px;\" class=\"nospecialsigns\" type=\"text\" id=\"Text1\" na" +
                        "me=\"val");
            
            #line default
            #line hidden
            
            #line 751 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
// The value box is named val<i>, so the rows post val1 to val5.
__w.Write(HttpUtility.HtmlEncode(i));
            
            #line default
            #line hidden
            
            #line 751 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                    __w.Write("\"/>\n                            </td>\n                        </tr> \n                    ");
            
            #line default
            #line hidden
            
            #line 753 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     } 
            
            #line default
            #line hidden
            
            #line 753 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    // The add-value link is an anchor with href # and id addvaluefield; nothing in
                    // this method handles it.
                    __w.Write("\n                </table>\n            </td>\n        </tr>   \n        " +
                    "<tr>\n            <td>&nbsp;</td>\n            <td><a style=\"margin-left: 3px;\" " +
                    "href=\"#\" id=\"addvaluefield\" class=\"btn\" title=\"add value field\"><img src=\"");
            
            #line default
            #line hidden
            
            #line 756 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 756 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                         // nroffields starts at 5, matching the five rows the
                                                         // loop wrote, and the delimitedfieldinput textarea
                                                         // is hidden and empty.
                                                         __w.Write("images/plus.png\" alt=\"add value field\" width=\"10\" height=\"10\"/></a></td>\n" +
                        "        </tr>\n    </table>\n    <textarea id=\"Textarea1\" name=\"delimitedfie" +
                        "ldinput\" style=\"display: none;\"></textarea>\n    <input type=\"hidden\" id=\"nro" +
                        "ffields\" name=\"nroffields\" value=\"5\"/>\n");
        }
        
        /// <summary>
        /// Builds the layout form for the custom fields of one ticket type. Unlike the other
        /// builders, it sets no enctype or class, only a fixed size of 1000 by 750 pixels, and it
        /// posts with POST.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControltypefieldform() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.typefieldform = @__ctrl;
            @__ctrl.Method = "POST";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmpAttrAccessor.SetAttribute("style", "width: 1000px;height: 750px");
            @__ctrl.ID = "typefieldform";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Rendertypefieldform));
            return @__ctrl;
        }
        
        /// <summary>
        /// Splits the custom fields for the ticket type in Request["id"] into an available list on
        /// the left and the selected layout on the right, then writes an empty fieldsJSON hidden
        /// input.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private void @__Rendertypefieldform(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n        ");
            
            #line 937 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
// Available fields are every custom field not yet attached to this ticket type, sorted by name, so
// a field already in the layout is never offered again.
DataTable customFieldTable = DB.ExecuteDataset("SELECT * FROM htblcustomfields\n" + 
                                                "            WHERE fieldid NOT IN (SELECT fieldid FROM htbltickettypecustomfield WHERE tickettypeid = @typeid)\n" +
                                                "            ORDER BY name", new IDbDataParameter[] { DB.NewDBParameter("@typeid", Request["id"]) });

// Attached fields come in orderindex order, each joined to any value link on its ticket-type
// entry. The LEFT JOIN keeps entries with no link, giving one row for such a field and one row per
// link otherwise.
DataTable usedCustomFields = DB.ExecuteDataset("SELECT * FROM htblcustomfields\n" +
                                                "            JOIN htbltickettypecustomfield ON htbltickettypecustomfield.fieldid = htblcustomfields.fieldid \n" + 
                                                "	        LEFT JOIN htblcustomfieldvaluelinks ON htblcustomfieldvaluelinks.fieldid = htbltickettypecustomfield.tickettypecustomfieldid\n" +
                                                "	        WHERE tickettypeid = @typeid\n" +
                                                "            ORDER BY orderindex", new IDbDataParameter[] { DB.NewDBParameter("@typeid", Request["id"])});

            
            #line default
            #line hidden
            
            #line 947 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            // The header row labels the two columns; the collapse_all image sits at the right of
            // the Selected heading.
            __w.Write("\n\n        " +
                        "<table>\n            <tr><td style=\"text-align: center;font-size: 18px;c" +
                        "olor: rgb(92, 92, 92);\">Available</td><td style=\"text-align: center;font-size" +
                        ": 18px;color: rgb(92, 92, 92);\">Selected <img src=\"");
            
            #line default
            #line hidden
            
            #line 948 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 948 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                __w.Write("images/collapse_all.png\" id=\"collapseAll\" style=\"float: right\"/></td></tr>\n" +
                        "            <tr>\n                <td style=\"vertical-align: top;\">\n          " +
                        "      <div id=\"customFieldList\" style=\"display: inline-block; width: 250p" +
                        "x;  height: 700px;max-height: 700px;vertical-align: top;border-radius: 3px;o" +
                        "verflow-y: auto;overflow-x: hidden;\">\n                    ");
            
            #line default
            #line hidden
            
            #line 951 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     // Each available field is written as a draggable box whose fieldContent is
                     // empty, unlike renderCustomField, which fills in flags and values. Its
                     // data-id uses the same custom_<fieldid> form, HTML-encoded here.
                     foreach (DataRow dr in customFieldTable.Rows)
                    {
                
            
            #line default
            #line hidden
            
            #line 954 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n                    <div class=\"draggable drag\" data-id=\"custom_");
            
            #line default
            #line hidden
            
            #line 955 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(HttpUtility.HtmlEncode(dr["fieldid"]));
            
            #line default
            #line hidden
            
            #line 955 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                    __w.Write("\" style=\"\">\n                        " +
                        "<div class=\"titleBar\"><img src=\"");
            
            #line default
            #line hidden
            
            #line 956 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 956 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                __w.Write("images/drag.png\" width=\"13\" height=\"13\" class=\"moveImg\" title=\"Drag me\" styl" +
                        "e=\"margin-right: 5px;\"/>");
            
            #line default
            #line hidden
            
            #line 956 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                            __w.Write(HttpUtility.HtmlEncode(dr["name"]));
            
            #line default
            #line hidden
            
            #line 956 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                     __w.Write("<span style=\'font-size: 10px;color: rgb(168, 168, 168);margin-left:5px;\'>(");
            
            #line default
            #line hidden
            
            #line 956 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                                                                     // Uses the same CustomFieldType cast and description
                                                                                                                                                                                                                                                     // as renderCustomField, so the type column must meet
                                                                                                                                                                                                                                                     // the same unboxing rule.
                                                                                                                                                                                                                                                     __w.Write(HttpUtility.HtmlEncode(((LS.Enums.CustomFieldType)dr["type"]).GetDescription()));
            
            #line default
            #line hidden
            
            #line 956 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                                                                                                                                                                                                                          __w.Write(")</span></div>\n                        <div class=\"fieldContent\"></div>\n " +
                        "                   </div>\n                    ");
            
            #line default
            #line hidden
            
            #line 958 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    } 
            
            #line default
            #line hidden
            
            #line 958 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    // The placeholder shows only when no field is left to offer, for example when
                    // every custom field is already attached to the type.
                    if (customFieldTable.Rows.Count == 0) { 
            
            #line default
            #line hidden
            
            #line 959 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            __w.Write("\n" +
                        "                          <div style=\"text-align: center; margin-top: 10px" +
                        "\">No custom fields to be selected.</div>\n                    ");
            
            #line default
            #line hidden
            
            #line 961 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     } 
            
            #line default
            #line hidden
            
            #line 961 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    // The right pane frames the scrolling savedFields drop target between upper
                    // and lower arrow strips.
                    __w.Write("\n                </div>\n            </td>\n            <td style=\"ver" +
                        "tical-align: top;\">\n                <div style=\"width: 700px; overflow-y: a" +
                        "uto\" id=\"dropbox\">\n                    <div class=\"upper\" style=\"height: 2" +
                        "5px;text-align: center;\"><img src=\"");
            
            #line default
            #line hidden
            
            #line 965 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 965 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                // savedFields is the drop target that holds the
                                                                // selected layout. It is fixed at 650px high with
                                                                // its own scroll, and its background is a large plus
                                                                // image.
                                                                __w.Write("images/triangle_up.png\"/></div>\n                    <div style=\"width: 700" +
                        "px; overflow-y: auto\">\n                        <div class=\"droppable\" id=\"sav" +
                        "edFields\" style=\"  width: 100%;display: inline-block;width: 700px;  height: 6" +
                        "50px;max-height: 650px;vertical-align: top;border-radius: 3px;background-repe" +
                        "at: no-repeat;background-position: center;overflow-y: auto;background-image: u" +
                        "rl(\'");
            
            #line default
            #line hidden
            
            #line 966 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 966 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                                    __w.Write("images/big_plus.png\');border-radius: 3px\">\n" +
                        "                            ");
            
            #line default
            #line hidden
            
            #line 967 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                     // Only rows whose linked column is false are drawn at top level, in
                     // orderindex order, and ToList gathers the filtered rows before any drawing
                     // starts. Fields nested under a value are drawn by the recursion inside
                     // renderCustomField. The bool cast needs linked to be non-null in every row.
                     foreach (DataRow dr in usedCustomFields.AsEnumerable().Where(row =>
                        {
                            return !(bool)row["linked"];
                        }).ToList())
                    {
                        // renderCustomField writes through Response.Write, not through __w.
                        renderCustomField(dr);
                    }
            
            #line default
            #line hidden
            
            #line 972 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                    __w.Write("\n                        </div> \n                    </div>\n               " +
                        "     \n               " +
                        "     <div class=\"lower\" style=\"height: 25px;text-align: center;\">" +
                        "<img src=\"");
            
            #line default
            #line hidden
            
            #line 974 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            
            #line 974 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
                                                                // The fieldsJSON input is written empty, and nothing
                                                                // in this method sets it; the helper div is written
                                                                // empty too.
                                                                __w.Write("images/triangle_down.png\"/></div>\n                </div>\n            </td>\n      " +
                        "  </tr>\n        </table>\n        <input type=\"hidden\" name=\"fieldsJSON\" id" +
                        "=\"fieldsHidden\"/>\n        <div class=\"helper\"></div>\n    ");
            
            #line default
            #line hidden
            
            #line 979 "~/configuration/TicketContent/TicketContentActions.aspx.cs"
            
        }
        
        /// <summary>
        /// Creates the template-text form with the same activator-or-new steps and settings as
        /// frmchangetypes. It stores the form in frmchangetemplatetext and attaches
        /// __Renderfrmchangetemplatetext for its body.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.PageBuildProvider", "16.0.0.0")]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlfrmchangetemplatetext() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            this.frmchangetemplatetext = @__ctrl;
            @__ctrl.ID = "frmchangetemplatetext";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            global::System.Web.UI.IAttributeAccessor @__tmpAttrAccessor;
            @__tmpAttrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__tmpAttrAccessor.SetAttribute("class", "frmConfigPopup");
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Renderfrmchangetemplatetext));
            return @__ctrl;
        }
    }
}
