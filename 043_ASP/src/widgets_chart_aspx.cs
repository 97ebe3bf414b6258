/*
 * Builds and renders an ASP.NET Web Forms page for a chart widget: a hidden edit form whose fields
 * choose chart type, report, row count, height, data table, legend and legend position, followed
 * by the chart itself drawn in the browser with Chart.js. FrameworkInitialize calls
 * __BuildControlTree, which creates the form with its eight inputs and a DataGrid, then hands all
 * output to __Render__control1. That method writes no-cache headers, a style block, a jQuery ready
 * script built from ViewModel values, and the canvas, legend and data-table markup. Both render
 * delegates reach child controls by position in parameterContainer.Controls, so the order in which
 * builders add children must match those indexes. Element ids are suffixed with TabControlID so
 * that the CSS and script select only this widget's elements.
 */
#pragma warning disable 1591

using System.Linq;

namespace ASP {
    
    
    /// <summary>
    ///widgets_chart_aspx 的类。
    ///</summary>
    /// <remarks>
    /// 自动从 ASP.widgets_chart_aspx 生成类。
    ///</remarks>
    public class widgets_chart_aspx : global::Controls_chart, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set by the first constructor run, so the dependency list below is built only when this
        /// flag is still false; it is static and shared by every instance.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the result of GetWrappedFileDependencies for the markup and code-behind paths;
        /// FrameworkInitialize passes it to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object @__fileDependencies;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public widgets_chart_aspx() {
            // Each instance sets its virtual path, but only the first, while __initialized is
            // still false, builds the two-entry dependency array and stores the wrapped result in
            // the static field.
            string[] dependencies;
            base.AppRelativeVirtualPath = "~/Widgets/Chart.aspx";
            if ((global::ASP.widgets_chart_aspx.@__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/Widgets/Chart.aspx";
                dependencies[1] = "~/Widgets/chart.aspx.cs";
                // The wrapped object is stored before the flag is set, so any instance that sees
                // __initialized as true also finds __fileDependencies filled.
                global::ASP.widgets_chart_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.widgets_chart_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Sets page-level options, then adds the form as child 0 and the DataGrid as child 1.
        /// __Render__control1 renders Controls[0] and Controls[1] by those positions, so adding
        /// them in another order would swap the form and the grid in the output.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.widgets_chart_aspx @__ctrl) {
            #line 1 "~/Widgets/Chart.aspx"
            @__ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line hidden
            #line 9 "~/Widgets/Chart.aspx"
            // With view state off, no control state round-trips in a hidden field; after a
            // postback the inputs hold only what the browser posted or what code sets again.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            #line 10 "~/Widgets/Chart.aspx"
            @__ctrl.EnableEventValidation = false;
            
            #line default
            #line hidden
            // Runs before any child control is created, so the culture is already in place when
            // the builders below set their properties.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
            @__ctrl1 = this.@__BuildControlWidgetForm();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            global::ASP.widgets_chart_aspx @__parser1 = @__ctrl;
            System.Web.UI.WebControls.DataGrid @__ctrl2;
            @__ctrl2 = this.@__BuildControltabledata();
            global::System.Web.UI.IParserAccessor @__parser2 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            @__parser2.AddParsedSubObject(@__ctrl2);
            // Once a render delegate is set, children are not drawn in their default order; each
            // appears only where __Render__control1 calls RenderControl on it.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.RadioButtonList @__BuildControlcharttype() {
            // Creates the chart-type radio list and stores it in the inherited charttype field,
            // which lets page code outside this class read the chosen type. No items are added in
            // this builder.
            System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.RadioButtonList();
            this.charttype = @__ctrl;
            // The skin is applied before the explicit properties below, so those property values
            // override whatever the skin sets.
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 23 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "charttype";
            
            #line default
            #line hidden
            #line 22 "~/Widgets/Chart.aspx"
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            
            #line default
            #line hidden
            #line 21 "~/Widgets/Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(380D, System.Web.UI.WebControls.UnitType.Pixel);
            
            #line default
            #line hidden
            #line 20 "~/Widgets/Chart.aspx"
            // With horizontal direction and five columns, items fill rows of five across; seven
            // items would give one row of five and a second row of two.
            @__ctrl.RepeatColumns = 5;
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlreport() {
            // Creates the report dropdown and stores it in the inherited report field; it is given
            // only an ID here and no items.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.DropDownList();
            this.report = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 29 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "report";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtshowtop() {
            // Builds the show-top textbox; it gets a 100% Width property and also an explicit
            // inline style attribute of 40px, both applied to the same control.
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.TextBox();
            this.txtshowtop = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 38 "~/Widgets/Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            #line 37 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "txtshowtop";
            
            #line default
            #line hidden
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("style", "width:40px;");
            #line 39 "~/Widgets/Chart.aspx"
            global::System.Web.UI.IAttributeAccessor @__attrAccessor1 = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            // Adds a class attribute holding two class names, number and required, to the rendered
            // input.
            @__attrAccessor1.SetAttribute("Class", "number required");
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.TextBox @__BuildControltxtheight() {
            // Builds the height textbox; the edit panel follows it with an auto/px hint, so the
            // field is meant to take a pixel value or the word auto.
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.TextBox();
            this.txtheight = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 47 "~/Widgets/Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            #line 46 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "txtheight";
            
            #line default
            #line hidden
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("style", "width:40px;");
            return @__ctrl;
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkdatatable() {
            // Builds the data-table checkbox with fixed English text; no translation is applied to
            // it, unlike the row labels in the edit panel.
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.CheckBox();
            this.chkdatatable = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 52 "~/Widgets/Chart.aspx"
            @__ctrl.Text = "Show data table";
            
            #line default
            #line hidden
            #line 51 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "chkdatatable";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.CheckBox @__BuildControlchkShowlegend() {
            // Builds the show-legend checkbox, which the edit panel renders in the same table cell
            // as the legend position dropdown.
            System.Web.UI.WebControls.CheckBox @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.CheckBox();
            this.chkShowlegend = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 56 "~/Widgets/Chart.aspx"
            @__ctrl.Text = "Show legend";
            
            #line default
            #line hidden
            #line 55 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "chkShowlegend";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Each of the four ListItem builders returns one legend position option with a
        /// single-letter value and an English label; this one is Top with value n.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control3() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.ListItem();
            #line 61 "~/Widgets/Chart.aspx"
            @__ctrl.Value = "n";
            
            #line default
            #line hidden
            #line 61 "~/Widgets/Chart.aspx"
            @__ctrl.Text = "Top";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Right option, value e.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control4() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.ListItem();
            #line 62 "~/Widgets/Chart.aspx"
            @__ctrl.Value = "e";
            
            #line default
            #line hidden
            #line 62 "~/Widgets/Chart.aspx"
            @__ctrl.Text = "Right";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Bottom option, value s.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control5() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.ListItem();
            #line 63 "~/Widgets/Chart.aspx"
            @__ctrl.Value = "s";
            
            #line default
            #line hidden
            #line 63 "~/Widgets/Chart.aspx"
            @__ctrl.Text = "Bottom";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Left option, value w.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ListItem @__BuildControl__control6() {
            System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.ListItem();
            #line 64 "~/Widgets/Chart.aspx"
            @__ctrl.Value = "w";
            
            #line default
            #line hidden
            #line 64 "~/Widgets/Chart.aspx"
            @__ctrl.Text = "Left";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds the four legend options in the order Top, Right, Bottom, Left; the dropdown lists
        /// them in exactly this order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControl__control2(System.Web.UI.WebControls.ListItemCollection @__ctrl) {
            System.Web.UI.WebControls.ListItem @__ctrl1;
            @__ctrl1 = this.@__BuildControl__control3();
            #line 61 "~/Widgets/Chart.aspx"
            @__ctrl.Add(@__ctrl1);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl2;
            @__ctrl2 = this.@__BuildControl__control4();
            #line 62 "~/Widgets/Chart.aspx"
            @__ctrl.Add(@__ctrl2);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl3;
            @__ctrl3 = this.@__BuildControl__control5();
            #line 63 "~/Widgets/Chart.aspx"
            @__ctrl.Add(@__ctrl3);
            
            #line default
            #line hidden
            System.Web.UI.WebControls.ListItem @__ctrl4;
            @__ctrl4 = this.@__BuildControl__control6();
            #line 64 "~/Widgets/Chart.aspx"
            @__ctrl.Add(@__ctrl4);
            
            #line default
            #line hidden
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControldrplegendposition() {
            // Creates the legend position dropdown, stores it in the inherited field and fills its
            // Items through __BuildControl__control2.
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.DropDownList();
            this.drplegendposition = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 60 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "drplegendposition";
            
            #line default
            #line hidden
            this.@__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }
        
        /// <summary>
        ///WidgetForm 的内容控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.Button @__BuildControlsave() {
            // Builds the save button; its CssClass carries two class names, widgetssavebutton and
            // chartSubmit.
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.Button();
            this.save = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 70 "~/Widgets/Chart.aspx"
            @__ctrl.CssClass = "widgetssavebutton chartSubmit";
            
            #line default
            #line hidden
            #line 69 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "save";
            
            #line default
            #line hidden
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the widget form and adds eight children at indexes 0 to 7: chart type, report,
        /// show top, height, data table checkbox, legend checkbox, legend position, save.
        /// __RenderWidgetForm renders them by these indexes, so any insert or reorder here has to
        /// be made in that method as well.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlWidgetForm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl =  new System.Web.UI.HtmlControls.HtmlForm();
            this.WidgetForm = @__ctrl;
            // A form target names the window or frame that receives the response, so submitting
            // this form posts into the one called frmwidget instead of replacing the current page.
            @__ctrl.Target = "frmwidget";
            
            #line default
            #line hidden
            global::System.Web.UI.IAttributeAccessor @__attrAccessor = ((global::System.Web.UI.IAttributeAccessor)(@__ctrl));
            @__attrAccessor.SetAttribute("class", "frmwidget");
            #line 6 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "WidgetForm";
            
            #line default
            #line hidden
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            System.Web.UI.WebControls.RadioButtonList @__ctrl1;
            @__ctrl1 = this.@__BuildControlcharttype();
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlForm @__parser1 = @__ctrl;
            System.Web.UI.WebControls.DropDownList @__ctrl2;
            @__ctrl2 = this.@__BuildControlreport();
            global::System.Web.UI.IParserAccessor @__parser2 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            @__parser2.AddParsedSubObject(@__ctrl2);
            global::System.Web.UI.IParserAccessor @__parser3 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            System.Web.UI.WebControls.TextBox @__ctrl3;
            @__ctrl3 = this.@__BuildControltxtshowtop();
            @__parser3.AddParsedSubObject(@__ctrl3);
            global::System.Web.UI.IParserAccessor @__parser4 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            System.Web.UI.WebControls.TextBox @__ctrl4;
            @__ctrl4 = this.@__BuildControltxtheight();
            @__parser4.AddParsedSubObject(@__ctrl4);
            global::System.Web.UI.IParserAccessor @__parser5 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            System.Web.UI.WebControls.CheckBox @__ctrl5;
            @__ctrl5 = this.@__BuildControlchkdatatable();
            @__parser5.AddParsedSubObject(@__ctrl5);
            global::System.Web.UI.IParserAccessor @__parser6 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            System.Web.UI.WebControls.CheckBox @__ctrl6;
            @__ctrl6 = this.@__BuildControlchkShowlegend();
            @__parser6.AddParsedSubObject(@__ctrl6);
            global::System.Web.UI.IParserAccessor @__parser7 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            System.Web.UI.WebControls.DropDownList @__ctrl7;
            @__ctrl7 = this.@__BuildControldrplegendposition();
            @__parser7.AddParsedSubObject(@__ctrl7);
            global::System.Web.UI.IParserAccessor @__parser8 = ((global::System.Web.UI.IParserAccessor)(@__parser1));
            System.Web.UI.WebControls.Button @__ctrl8;
            @__ctrl8 = this.@__BuildControlsave();
            @__parser8.AddParsedSubObject(@__ctrl8);
            // Hands form rendering to __RenderWidgetForm, which lays the children out in a table
            // instead of writing them back to back.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderWidgetForm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the edit panel, a div with display none, holding a two-column table. Each row
        /// pairs a label from LS.Tr.Do, called with the HTML encoding option, with one child
        /// control taken by index from parameterContainer.Controls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__RenderWidgetForm(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

__w.Write("\n        <div class=\"editpanel\" style=\"display: none\">\n          <table width=\"100%\">\n" +
"            <tr>\n              <td width=\"68\"> ");

            
            #line 9 "~/Widgets/Chart.aspx"
__w.Write(LS.Tr.Do("Chart", LS.Tr.TranslationEncoding.HTML, new object[] {}));

            
            #line default
            #line hidden

__w.Write(":</td>\n              <td>\n                  ");

            
            #line 11 "~/Widgets/Chart.aspx"
// Index 0 is the chart-type radio list added first in __BuildControlWidgetForm.
parameterContainer.Controls[0].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("\n               </td>\n            </tr>\n            <tr>\n              <td>");


            
            #line 15 "~/Widgets/Chart.aspx"
__w.Write(LS.Tr.Do("Report", LS.Tr.TranslationEncoding.HTML, new object[] {}));

            
            #line default
            #line hidden

__w.Write(":</td>\n              <td>");

            
            #line 16 "~/Widgets/Chart.aspx"
// Index 1 is the report dropdown.
parameterContainer.Controls[1].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("</td>\n            </tr>\n            <tr>\n              <td>");


            
            #line 18 "~/Widgets/Chart.aspx"
__w.Write(LS.Tr.Do("Show top", LS.Tr.TranslationEncoding.HTML, new object[] {}));

            
            #line default
            #line hidden

__w.Write(":</td>\n              <td>");

            
            #line 19 "~/Widgets/Chart.aspx"
// Index 2 is the show-top textbox.
parameterContainer.Controls[2].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("</td>\n            </tr>\n            <tr>\n              <td>");


            
            #line 21 "~/Widgets/Chart.aspx"
__w.Write(LS.Tr.Do("Height", LS.Tr.TranslationEncoding.HTML, new object[] {}));

            
            #line default
            #line hidden

__w.Write(":</td>\n              <td>");

            
            #line 22 "~/Widgets/Chart.aspx"
// Index 3 is the height textbox; the text written after it ends with the auto/px hint.
parameterContainer.Controls[3].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("&nbsp;(");


            
            #line 22 "~/Widgets/Chart.aspx"
__w.Write(LS.Tr.Do("auto/px", LS.Tr.TranslationEncoding.HTML, new object[] {}));

            
            #line default
            #line hidden

__w.Write(")</td>\n            </tr>\n            <tr>\n              <td colspan=\"2\">");

            
            #line 24 "~/Widgets/Chart.aspx"
// Index 4 is the data-table checkbox, in a cell spanning both columns.
parameterContainer.Controls[4].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("</td>\n            </tr>\n            <tr>\n              <td colspan=\"2\">");

            
            #line 26 "~/Widgets/Chart.aspx"
// Indexes 5 and 6, the legend checkbox and the position dropdown, go into the same spanning cell,
// one after the other.
parameterContainer.Controls[5].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("\n              ");

            
            #line 27 "~/Widgets/Chart.aspx"
parameterContainer.Controls[6].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("\n              </td>\n            </tr>\n          </table>\n          ");

            
            #line 30 "~/Widgets/Chart.aspx"
// Index 7, the save button, is written after the table closes but still inside the hidden panel.
parameterContainer.Controls[7].RenderControl(__w);

            
            #line default
            #line hidden

__w.Write("\n        </div>\n    ");

        }
        
        /// <summary>
        ///tabledata 控件。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DataGrid @__BuildControltabledata() {
            // Creates the data DataGrid with id tabledata and stores it in the inherited field.
            // The style block styles #tabledata with a bold first row and shaded even rows, and
            // the grid is drawn only when ViewModel.Showdata is true.
            System.Web.UI.WebControls.DataGrid @__ctrl;
            @__ctrl =  new System.Web.UI.WebControls.DataGrid();
            this.tabledata = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            #line 119 "~/Widgets/Chart.aspx"
            @__ctrl.CssClass = "configtable";
            
            #line default
            #line hidden
            #line 120 "~/Widgets/Chart.aspx"
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, System.Web.UI.WebControls.UnitType.Percentage);
            
            #line default
            #line hidden
            #line 118 "~/Widgets/Chart.aspx"
            @__ctrl.ID = "tabledata";
            
            #line default
            #line hidden
            return @__ctrl;
        }

/// <summary>
/// Writes the whole page body: response headers, a style block, and, only when ViewModel.Error is
/// the empty string, a script that builds the chart. It then writes the widget div, which holds the
/// form and either the error text or the canvas, legend slots and data table.
/// </summary>
private void @__Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {

#line 5 "~/Widgets/Chart.aspx"
Response.CacheControl = "no-cache";

#line default
#line hidden
Response.AddHeader("Pragma", "no-cache");

#line 6 "~/Widgets/Chart.aspx"
Response.Expires = -1;

#line default
#line hidden

// light-dark() picks the first color under a light color scheme and the second under a dark one,
// so header and stripe colors follow the user's scheme.
__w.Write("\n<style type=\"text/css\">\n    #tabledata tr:first-child\n    {\n        " +
"font-weight: bold;\n        background-color: light-dark(#d5d5d5, var(--global-dark-40));  \n    }\n    #tabledata \n    {\n        margin-bottom: 5px;   \n    }\n  " +
"  #tabledata tr:nth-child(2n) \n    {\n        background-color: light-dark(#f0f0f0, var(--global-dark-30));\n    }\n\n    #legend");


#line 79 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write(" {\n        overflow-x: hidden;\n        overflow-y: auto;\n        max-height: " +
"");


#line 82 "~/Widgets/Chart.aspx"
// Legend max-height is the configured height, raised to 50 when below 50, minus 20: Height 30
// gives 50 - 20 = 30px, Height 300 gives 280px.
__w.Write((ViewModel.Height < 50 ? 50 : ViewModel.Height) - 20);

#line default
#line hidden

__w.Write("px;\n        border: solid 1px #cccccc;\n        padding: 5px;\n        font-siz" +
"e: 10px;\n    }\n    #legend");


#line 87 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write(" td {\n        padding-bottom: 5px;\n    }\n    #legend");


#line 89 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write(" span {\n        display: inline-block;\n        width: 40px;\n        height: 10px;\n        margin-top: 7px;\n        margin-right: 2px;\n    }\n    #chart");


#line 96 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write(" {\n        height:");


#line 97 "~/Widgets/Chart.aspx"
// The canvas height is Height minus 20 with no lower clamp; the min-height of 200px that follows
// keeps it at least 200px, so Height 100 yields 80px in the rule but 200px on screen.
__w.Write(ViewModel.Height - 20);

#line default
#line hidden

__w.Write("px;\n        min-height: 200px;\n        margin: 10px 0px;\n    }\n</style>\n" +
"\n");


#line 104 "~/Widgets/Chart.aspx"
 // The script block is written only when Error equals the empty string; any other value skips the
 // chart script and shows the error span further down.
 if (ViewModel.Error == "") { 

#line default
#line hidden

// In the parent window's document, the element with id WTitle plus TabControlID gets the text
// Chart, a colon and the title, both encoded for a JavaScript string literal.
__w.Write("\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        " +
"$(\'#WTitle");


#line 107 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\', window.top.document).text(\"");


#line 107 "~/Widgets/Chart.aspx"
__w.Write(LS.Tr.Do("Chart", LS.Tr.TranslationEncoding.JSStringEncode, new object[] {}));

#line default
#line hidden

__w.Write(": ");


#line 107 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.JavaScriptStringEncode(ViewModel.Title));

#line default
#line hidden

// Shrinks the chart if it would not fit: with a 600px window, winhei is 530, so a 560px chart is
// cut to 530px while a 400px chart is left alone.
__w.Write("\");\n\n        //CHECK height > window\n        var winhei = $(window).height" +
"() - 70;\n        if ($(\'#chart");


#line 110 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\').height() >= winhei) $(\'#chart");


#line 110 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\').height(winhei);\n\n        var lineColors = [];\n        ");


#line 112 "~/Widgets/Chart.aspx"
 // When the view model has custom colors they are pushed in their listed order; otherwise
 // lineColors is set to a script global named graphLineColors.
 if (ViewModel.CustomColors.Any()) { 

#line default
#line hidden


#line 113 "~/Widgets/Chart.aspx"
 foreach (var c in ViewModel.CustomColors) { 

#line default
#line hidden

__w.Write("\n                lineColors.push(\'");


#line 115 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(c));

#line default
#line hidden

__w.Write("\');\n            ");


#line 116 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden


#line 117 "~/Widgets/Chart.aspx"
 } else { 

#line default
#line hidden

__w.Write("\n            lineColors = graphLineColors;\n        ");


#line 119 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n\n        var pieDataList = [];\n        var labels = [];\n        ");


#line 123 "~/Widgets/Chart.aspx"
 // Pie and doughnut flatten every value column into one series, column by column and then row by
 // row. With rows A and B and columns Name, X, Y, the values come out as A.X, B.X, A.Y, B.Y with
 // labels A - X, B - X, A - Y, B - Y.
 if (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") { 

#line default
#line hidden


#line 124 "~/Widgets/Chart.aspx"
 // The loop starts at column 1 because column 0 holds the row label used in each label string.
 for (var i = 1; i < ViewModel.Data.Columns.Count; i++) { 

#line default
#line hidden


#line 125 "~/Widgets/Chart.aspx"
 foreach (System.Data.DataRow row in ViewModel.Data.Rows) {

#line default
#line hidden

__w.Write("\n                pieDataList.push(\'");


#line 126 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode((row[i]).ToString()));

#line default
#line hidden

__w.Write("\');\n                labels.push(\'");


#line 127 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.JavaScriptStringEncode((row[0]).ToString()));

#line default
#line hidden

__w.Write(" - ");


#line 127 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.Data.Columns[i].ColumnName));

#line default
#line hidden

__w.Write("\');\n            ");


#line 128 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden


#line 129 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden


#line 130 "~/Widgets/Chart.aspx"
 } else { 

#line default
#line hidden


#line 131 "~/Widgets/Chart.aspx"
 // For every other chart type there is one label per row, taken from column 0, and each value
 // column later becomes its own dataset.
 for (var i = 0; i < ViewModel.Data.Rows.Count; i++) { 

#line default
#line hidden

__w.Write("\n                labels.push(\'");


#line 133 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.JavaScriptStringEncode(ViewModel.Data.Rows[i][0].ToString()));

#line default
#line hidden

__w.Write("\');\n            ");


#line 134 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden


#line 135 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n        \n        var ctx = document.getElementById(\'chart");


#line 137 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\').getContext(\'2d\');\n        var myChart = new Chart(ctx, {\n            plu" +
"gins: [ChartDataLabels, htmlLegendPlugin],\n            type: \'");


#line 139 "~/Widgets/Chart.aspx"
// The option name column becomes the Chart.js type bar and any other name is passed unchanged;
// together with the indexAxis check below, column draws vertical bars and bar draws horizontal
// ones.
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.ChartTypeSelected == "column" ? "bar": ViewModel.ChartTypeSelected));

#line default
#line hidden

__w.Write("\',\n            data: {\n                labels: labels,\n                datase" +
"ts: [\n                    ");


#line 143 "~/Widgets/Chart.aspx"
 if (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") { 

#line default
#line hidden

__w.Write("\n                        {\n                            label: \'");


#line 145 "~/Widgets/Chart.aspx"
// Pie and doughnut use a single dataset named after column 1, even when several columns were
// flattened into pieDataList; the colors come from the whole lineColors array, one per slice.
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.Data.Columns[1].ColumnName));

#line default
#line hidden

__w.Write("\',\n                            data: pieDataList,\n                            fill: fal" +
"se,\n                            backgroundColor: lineColors,\n                            t" +
"ension: 0.1,\n                            pointRadius: 4\n                        },\n" +
"                    ");


#line 151 "~/Widgets/Chart.aspx"
 } else { 

#line default
#line hidden


#line 153 "~/Widgets/Chart.aspx"
 // One dataset per value column; column i uses DataList[i-1], so DataList needs at least one entry
 // for every column after the first.
 for (var i = 1; i < ViewModel.Data.Columns.Count; i++) { 

#line default
#line hidden

__w.Write("\n                            {\n                                label: \'");


#line 155 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.Data.Columns[i].ColumnName));

#line default
#line hidden

__w.Write("\',\n                                data: ");


#line 156 "~/Widgets/Chart.aspx"
// Written without quotes, so the entry's string form goes straight into the script as the data
// expression.
__w.Write(ViewModel.DataList[i-1]);

#line default
#line hidden

__w.Write(",\n                                fill: false,\n                                bor" +
"derColor: lineColors[");


#line 158 "~/Widgets/Chart.aspx"
// Dataset k, counting from zero, takes lineColors[k] for both border and fill; when there are
// fewer colors than datasets the index runs past the array and yields undefined in JavaScript.
__w.Write(System.Web.HttpUtility.HtmlEncode(i - 1));

#line default
#line hidden

__w.Write("],\n                                backgroundColor: lineColors[");


#line 159 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(i - 1));

#line default
#line hidden

__w.Write("],\n                                tension: 0.1,\n                                " +
"pointRadius: 4\n                            },\n                        ");


#line 163 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden


#line 164 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n                ]\n            },\n            options: {\n                " +
"");


#line 168 "~/Widgets/Chart.aspx"
 // indexAxis 'y' places categories on the vertical axis, which is what turns a bar chart
 // horizontal.
 if (ViewModel.ChartTypeSelected == "bar") { 

#line default
#line hidden

__w.Write("\n                    indexAxis: \'y\',\n                ");


#line 170 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n                responsive: true,\n                maintainAspectRatio: false," +
"\n                hover: { animationDuration: 0 },\n                ");


#line 173 "~/Widgets/Chart.aspx"
 // Non-circular charts get padding, two axes with 9px tick labels, value labels and the built-in
 // legend; text color is white when the DarkMode flag of LS.User.Current() is set and black
 // otherwise.
 if (ViewModel.ChartTypeSelected != "pie" && ViewModel.ChartTypeSelected != "doughnut") 
                { 

#line default
#line hidden

__w.Write("\n                    layout: {\n                        padding: {\n                " +
"            top: 16,\n                            bottom: 10,\n                            " +
"right: 16,\n                            left: 10\n                        }\n              " +
"      },\n                    scales: {\n                        x: {\n                  " +
"          stacked: false,\n                            ticks: {\n                            " +
"    font: {\n                                    size: 9,\n                                }" +
",\n                                color: \'");


#line 186 "~/Widgets/Chart.aspx"
__w.Write(LS.User.Current().DarkMode ? "white" : "black");

#line default
#line hidden

__w.Write("\'\n                            }\n                        },\n" +
"                        y: {\n                            ");


#line 189 "~/Widgets/Chart.aspx"
 // Line charts get room above and below the data: Max "10" and Min "3" give suggestedMax 12 and
 // suggestedMin 1; parseInt drops any fraction, so "10.7" also gives 12.
 if (ViewModel.ChartTypeSelected == "line") { 

#line default
#line hidden

__w.Write("\n                                suggestedMax: parseInt(\'");


#line 190 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.Max));

#line default
#line hidden

__w.Write("\') + 2,\n                                suggestedMin: parseInt(\'");


#line 191 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.Min));

#line default
#line hidden

__w.Write("\') - 2,\n                            ");


#line 192 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n                            stacked: false,\n                            ticks: {\n" +
"                                ");


#line 195 "~/Widgets/Chart.aspx"
 // Only horizontal bars with a side legend shorten category labels: a 25-character label is cut to
 // its first 20 characters followed by three dots, while labels of 20 characters or fewer are
 // shown whole.
 if (ViewModel.ChartTypeSelected == "bar" && ViewModel.Showlegend) 
                                { 

#line default
#line hidden


#line 197 "~/Widgets/Chart.aspx"
 if (ViewModel.LegendPosition == "left" || ViewModel.LegendPosition == "right") { 

#line default
#line hidden

__w.Write("\n                                    callback: function (value, index) {\n" +
"                                        return labels[index].substr(0, 20) + (labels[index].length" +
" > 20 ? \'...\' : \'\');\n                                    },\n" +
"                                ");


#line 202 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden


#line 203 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n                                font: {\n                                    si" +
"ze: 9,\n                                },\n                                color: \'");


#line 209 "~/Widgets/Chart.aspx"
__w.Write(LS.User.Current().DarkMode ? "white" : "black");

#line default
#line hidden

// Value labels sit just past the end of each bar or point and are rounded to one decimal place, so
// 3.14159 shows as 3.1.
__w.Write("\'\n                            } \n                        }\n" +
"                    },\n                    plugins: {\n                        datalabels: {\n" +
"                            align: \'end\',\n                            anchor: \'end\',\n" +
"                            offset: 1,\n                            color: \'");


#line 218 "~/Widgets/Chart.aspx"
__w.Write(LS.User.Current().DarkMode ? "white" : "black");

#line default
#line hidden

__w.Write("\',\n                            font: {\n                                size: 9" +
"\n                            },\n                            formatter: function (valu" +
"e) {\n                                return Math.round(value * 10) / 10;\n" +
"                            }\n                        },\n                        legend: {\n" +
"                            display: ");


#line 224 "~/Widgets/Chart.aspx"
 // The built-in legend is shown or hidden from Showlegend, and its position is the LegendPosition
 // string written as it is.
 if (ViewModel.Showlegend) { 

#line default
#line hidden

__w.Write("true");


#line 225 "~/Widgets/Chart.aspx"
 } else { 

#line default
#line hidden

__w.Write("false");


#line 227 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write(",\n                            position: \'");


#line 228 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.LegendPosition));

#line default
#line hidden

__w.Write("\',\n                            labels: {\n                                fontS" +
"ize: 10,\n                                color: \'");


#line 230 "~/Widgets/Chart.aspx"
__w.Write(LS.User.Current().DarkMode ? "white" : "black");

#line default
#line hidden

__w.Write("\'\n                            }\n                        },\n" +
"                    },\n                ");


#line 235 "~/Widgets/Chart.aspx"
 } else { 

#line default
#line hidden

// Pie and doughnut labels show each value's share of the dataset total, with every value passed
// through parseInt and non-numbers counted as 0. Shares under 5 are left blank: of values 50, 30,
// 16 and 4 (sum 100), the first three show 50.00%, 30.00% and 16.00% and the last shows nothing.
// The built-in legend is turned off and htmlLegend writes into the legend div for this widget.
__w.Write("\n                    plugins: {\n                        datalabels: {\n" +
"                            formatter: (value, ctx) => {\n                                let " +
"sum = 0;\n                                let dataArr = ctx.chart.data.datasets[0].data" +
";\n                                dataArr.map(data => {\n" +
"                                    sum += parseInt(data) || 0;\n                                });\n" +
"                                let percentage = (value * 100 / sum).toFixed(2);\n" +
"                                return percentage >= 5 ? (percentage + \"%\") : \'\';\n                            },\n" +
"                            color: \'#fff\',\n                        },\n" +
"                        htmlLegend: {\n                            containerID: \'legend");


#line 248 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\',\n                        },\n                        legend: {\n" +
"                            display: false\n                        }\n                    },\n" +
"                ");


#line 253 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

// The delegated click handler is removed and then added again, so rendering the widget again
// leaves one handler instead of stacking copies; a click on a label clicks the radio button or
// checkbox just before it.
__w.Write("\n            }\n        });\n\n        $(document).off(\'click\', \'#widget");


#line 256 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write(" label\');\n        $(document).on(\'click\', \'#widget");


#line 257 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write(" label\', function () {\n            var prev = $(this).prev();\n            if (p" +
"rev.attr(\'type\') == \'radio\' || prev.attr(\'type\') == \'checkbox\') {\n                prev.t" +
"rigger(\'click\');\n            }\n        });\n    });\n</script>\n");


#line 264 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n\n");

// The wrapper id matches the #widget selector used by the label click handler, and the form is
// rendered inside it before any error text or chart markup.
__w.Write("<div class=\"dragbox-content\" id=\"widget");


#line 267 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\">\n    ");


#line 268 "~/Widgets/Chart.aspx"
parameterContainer.Controls[0].RenderControl(__w);

#line default
#line hidden

__w.Write("\n\n");


#line 270 "~/Widgets/Chart.aspx"
 // The error message is HTML-encoded and shown in place of the chart, legend and data table.
 if (ViewModel.Error != "") { 

#line default
#line hidden

__w.Write("\n    <span class=\"rred\">");


#line 271 "~/Widgets/Chart.aspx"
__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.Error));

#line default
#line hidden

__w.Write("</span>\n");


#line 272 "~/Widgets/Chart.aspx"
 } else { 

#line default
#line hidden

// A legend container div is written only for pie and doughnut with Showlegend on, because those
// types turn off the built-in legend and rely on htmlLegend; LegendPosition chooses top, left,
// right or bottom, and any other value writes no container.
var showLegend = (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") && ViewModel.Showlegend;

#line 273 "~/Widgets/Chart.aspx"
if (showLegend && ViewModel.LegendPosition == "top") { 

#line default
#line hidden

__w.Write("\n        <div id=\"legend");


#line 274 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\"></div>\n    ");


#line 275 "~/Widgets/Chart.aspx"
} 

#line default
#line hidden

// Fixed table layout sizes the canvas cell and any side legend cell from the table width rather
// than from their contents.
__w.Write("\n    <table width=\"100%\" style=\"table-layout:fixed;\">\n        <tr>\n            ");


#line 277 "~/Widgets/Chart.aspx"
 if (showLegend && ViewModel.LegendPosition == "left") { 

#line default
#line hidden

__w.Write("\n                <td><div id=\"legend");


#line 278 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\"></div></td>\n            ");


#line 279 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n            <td>\n                <canvas id=\"chart");


#line 281 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\"></canvas>\n            </td>\n            ");


#line 283 "~/Widgets/Chart.aspx"
 if (showLegend && ViewModel.LegendPosition == "right") { 

#line default
#line hidden

__w.Write("\n                <td><div id=\"legend");


#line 284 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\"></div></td>\n            ");


#line 285 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n        </tr>\n    </table>\n    ");


#line 288 "~/Widgets/Chart.aspx"
 if (showLegend && ViewModel.LegendPosition == "bottom") { 

#line default
#line hidden

__w.Write("\n        <div id=\"legend");


#line 289 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\"></div>\n    ");


#line 290 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n    <div id=\"dataTable");


#line 291 "~/Widgets/Chart.aspx"
__w.Write(TabControlID);

#line default
#line hidden

__w.Write("\">\n    ");


#line 292 "~/Widgets/Chart.aspx"
 // The dataTable div is always written, but the DataGrid at Controls[1] is rendered inside it only
 // when Showdata is true.
 if (ViewModel.Showdata) { 

#line default
#line hidden


#line 293 "~/Widgets/Chart.aspx"
parameterContainer.Controls[1].RenderControl(__w);

#line default
#line hidden

__w.Write("\n    ");


#line 294 "~/Widgets/Chart.aspx"
 } 

#line default
#line hidden

__w.Write("\n    </div>\n");


#line 296 "~/Widgets/Chart.aspx"
}

#line default
#line hidden

__w.Write("\n\n</div>\n");

}

        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Order matters: the base setup runs first, then the control tree is built, then file
            // dependencies are added from the static field, which the constructor has already
            // filled.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.widgets_chart_aspx.@__fileDependencies);
            // Turns on request validation for the form, query string and cookies, so those values
            // are checked when page code later reads them.
            this.Request.ValidateInput();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant that this page type reports as its type hash code.
            return 431608303;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Passes the request straight to the base page, which runs the page life cycle
            // including FrameworkInitialize and rendering.
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
