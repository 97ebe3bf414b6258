/*
 * Renders the extra-data view of an asset from the Powershell definitions that the asset master
 * page exposes. RenderDetail groups those definitions by category to build a top menu. When the
 * subdet query value names a definition, it also lists that definition's category siblings in a
 * second menu, and every link carries AssetID, maindet and subdet back to this page. With feature
 * access and a matched definition, it shows last-scan timing and wait settings from the database,
 * then lays out the definition's results as a plain list or as a table. Without feature access it
 * runs FeatureError.aspx instead of showing results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using LS.Enums;
using LS.Models.Powershell;

namespace ASP
{
    /// <summary>
    /// Derives from the Extradata base page and fills the asset master's assethead and assetdetail
    /// placeholders.
    /// </summary>
    public class extradata_aspx : global::Extradata
    {
        public extradata_aspx()
        {
            AppRelativeVirtualPath = "~/Extradata.aspx";
        }

        /// <summary>
        /// Casts Master to assetmaster so RenderDetail can reach PowershellDefinitions. The cast
        /// throws if the page runs under a master of another type.
        /// </summary>
        private global::assetmaster AssetMaster
        {
            get { return (global::assetmaster)Master; }
        }

        /// <summary>
        /// Registers both content placeholders during framework initialization. ValidateInput at
        /// the end makes later reads of Request values go through ASP.NET request validation.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            Title = "";
            MasterPageFile = "~/asset.master";
            EnableViewState = false;
            InitializeCulture();
            AddContentTemplate("assethead", new CompiledTemplateBuilder(BuildHeadContent));
            AddContentTemplate("assetdetail", new CompiledTemplateBuilder(BuildDetailContent));
            Request.ValidateInput();
        }

        /// <summary>
        /// The head placeholder receives only a newline literal, so the page adds nothing of its
        /// own to the master's head region.
        /// </summary>
        private void BuildHeadContent(Control container)
        {
            ((IParserAccessor)container).AddParsedSubObject(new LiteralControl("\n"));
        }

        /// <summary>
        /// The detail container gets a render delegate rather than child controls, so RenderDetail
        /// writes the markup directly.
        /// </summary>
        private void BuildDetailContent(Control container)
        {
            container.SetRenderMethodDelegate(RenderDetail);
        }

        private void RenderDetail(HtmlTextWriter writer, Control container)
        {
            writer.Write("\n    ");
            LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
            // rowNumber counts the data rows of the multi-row results table below and decides
            // which of them get the ne class.
            int rowNumber = 1;
            // Returns null when subdet is missing or matches no name. The second menu, the results
            // area and the "No information found" note all branch on this null. If two definitions
            // share a name, the first one is used.
            PowershellDefinition definition = AssetMaster.PowershellDefinitions
                .FirstOrDefault(x => x.Name == Request["subdet"]);
            // Each definition becomes a category, and GroupBy on CategoryId keeps the first of
            // each group in first-seen order. For example, definitions in categories 3, 5, 3 give
            // menu entries for 3 and then 5.
            List<PowershellCategory> categories = AssetMaster.PowershellDefinitions
                .Select(x => new PowershellCategory { CategoryId = x.CategoryId, Icon = x.CategoryIcon, Name = x.CategoryName })
                .GroupBy(x => x.CategoryId, (key, items) => items.FirstOrDefault())
                .ToList();
            // AssetID is URL-encoded once and reused in every menu link, while the database query
            // later receives the raw request value as a parameter.
            string assetId = HttpUtility.UrlEncode(Request["AssetID"]);

            writer.Write("\n\n    <table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n        <tr>\n            <td>\n                <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" class=\"compmenu\">\n                    <tr>\n                        <td>\n                            <table border=\"0\" cellpadding=\"1\" cellspacing=\"0\">\n                                <tr>\n                                    ");
            foreach (PowershellCategory category in categories)
            {
                // Each category link targets the first definition in that category, so clicking a
                // category opens that definition as subdet and puts its name in the title.
                string firstName = AssetMaster.PowershellDefinitions
                    .First(x => x.CategoryId == category.CategoryId).Name;
                writer.Write("\n                                        <td valign=\"middle\">\n                                            <img src=\"");
                writer.Write(LS.General.PathPrefix());
                writer.Write("images/");
                writer.Write(category.Icon);
                writer.Write("\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                                            <a href=\"");
                writer.Write(LS.General.PathPrefix());
                writer.Write("Extradata.aspx?AssetID=");
                writer.Write(assetId);
                writer.Write("&amp;maindet=");
                writer.Write(HttpUtility.UrlEncode(category.CategoryId.ToString()));
                writer.Write("&amp;cfgname=ExtraData&amp;subdet=");
                writer.Write(HttpUtility.UrlEncode(firstName));
                writer.Write("&amp;long=1&amp;Title=Extra%20data:%20");
                writer.Write(HttpUtility.UrlEncode(firstName));
                writer.Write("\" ");
                // A category is highlighted when the maindet query value equals its id as text, so
                // the highlight follows maindet rather than the selected definition.
                if (Request["maindet"] == category.CategoryId.ToString())
                {
                    writer.Write("class=\"seltext\"");
                }
                writer.Write(">");
                writer.Write(HttpUtility.HtmlEncode(category.Name));
                writer.Write("</a>\n                                        </td>\n                                    ");
            }
            writer.Write("\n                                </tr>\n                            </table>\n                        </td>\n                    </tr>\n                </table>\n                ");

            // The second menu is written only when subdet matched a definition. It lists every
            // definition with the same CategoryId and highlights the one whose name equals subdet.
            if (definition != null)
            {
                writer.Write("\n                    <table width=\"100%\"  border=\"0\" cellpadding=\"0\" cellspacing=\"1\" class=\"lijntje\">\n                        <tr>\n                            <td align=\"left\" valign=\"top\" >\n                                <table border=\"0\" cellpadding=\"1\" cellspacing=\"2\">\n                                    <tr>\n                                        ");
                foreach (PowershellDefinition sibling in AssetMaster.PowershellDefinitions
                    .Where(x => x.CategoryId == definition.CategoryId).ToList())
                {
                    writer.Write("\n                                            <td>\n                                                <img src=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("images/");
                    writer.Write(sibling.GetIcon);
                    writer.Write("\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\n                                                <a href=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("Extradata.aspx?AssetID=");
                    writer.Write(assetId);
                    writer.Write("&amp;maindet=");
                    writer.Write(HttpUtility.HtmlEncode(sibling.CategoryId.ToString()));
                    writer.Write("&amp;cfgname=ExtraData&amp;subdet=");
                    writer.Write(HttpUtility.UrlEncode(sibling.Name));
                    writer.Write("&amp;long=1&amp;Title=Extra%20data:%20");
                    writer.Write(HttpUtility.UrlEncode(sibling.Name));
                    writer.Write("\" ");
                    if (Request["subdet"] == sibling.Name)
                    {
                        writer.Write("class=\"seltext\"");
                    }
                    writer.Write(">");
                    writer.Write(HttpUtility.HtmlEncode(sibling.Name));
                    writer.Write("</a>\n                                            </td>\n                                        ");
                }
                writer.Write("\n                                    </tr>\n                                </table>    \n                            </td>\n                        </tr>\n                    </table>\n                ");
            }
            writer.Write("\n            </td>\n        </tr>\n        \n        ");

            // Results require both feature access and a selected definition. The no-definition and
            // no-access cases are handled after the outer table closes.
            if (License.HasAccessToFeatures() && definition != null)
            {
                // Looks up the last scan for this definition and asset. If no row is found, the
                // timing header is skipped but the results are still rendered.
                DataTable lastScan = LS.DB.ExecuteDataset(
                    "SELECT Lasttime, Scantime FROM tblPowershellResultLastscan WHERE PowershellDefinitionId = @powershellDefinitionId AND AssetId = @assetId",
                    new IDbDataParameter[]
                    {
                        LS.DB.NewDBParameter("@powershellDefinitionId", definition.PowershellDefinitionId),
                        LS.DB.NewDBParameter("@assetId", Request["AssetID"])
                    });
                if (lastScan.Rows.Count > 0)
                {
                    // Reads the wait days and mode from the TsysWaittime row with CFGCode 82. Only
                    // Rows[0] is used, so if no such row exists the read throws.
                    DataTable waitTime = LS.DB.ExecuteDataset(
                        "SELECT Waitdays, Mode FROM TsysWaittime WHERE CFGCode = @powershell",
                        new IDbDataParameter[] { LS.DB.NewDBParameter("@powershell", 82) });
                    writer.Write("\n                <tr>\n                    <td class=\"mhead\">\n                        <table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\">\n                            <tbody>\n                                <tr>\n                                    <td>\n                                        Last scan attempt ");
                    writer.Write(((DateTime)lastScan.Rows[0]["Lasttime"]).ToString(LS.User.Current().DateTimeFormat));
                    writer.Write(" took \n                                        ");
                    // Scantime is divided by 1000 and formatted with N2 in the current culture, so
                    // 1500 is written as 1.50 seconds.
                    writer.Write((Convert.ToDouble(lastScan.Rows[0]["Scantime"]) / 1000d).ToString("N2"));
                    writer.Write(" seconds, \n                                        ");
                    // A mode of Disabled replaces the wait-days text with a red notice, and any
                    // other mode shows the Waitdays value.
                    if ((ScanItemMode)waitTime.Rows[0]["Mode"] == ScanItemMode.Disabled)
                    {
                        writer.Write("<span class=\"rred\">item is disabled from scanning.</span>");
                    }
                    else
                    {
                        writer.Write("wait time is ");
                        writer.Write(waitTime.Rows[0]["Waitdays"]);
                        writer.Write(" days.");
                    }
                    writer.Write("<br />\n                                    </td>\n                                </tr>\n                            </tbody>\n                        </table>\n                    </td>\n                </tr>\n            ");
                }

                // When every result has the same RowIndex, there is one group, and the values are
                // listed one per line without headers. Having no results gives zero groups, which
                // takes the table branch.
                if (definition.PowershellResults.GroupBy(x => x.RowIndex).Count() == 1)
                {
                    writer.Write("\n                <tr>\n                    <td>\n                        <div style=\"margin-left: 10px\">\n                            <div>\n                                ");
                    foreach (PowershellResult result in definition.PowershellResults)
                    {
                        writer.Write("\n                                    <div ");
                        // Blank values are drawn in white text, so the line keeps its height
                        // without showing visible content.
                        if (string.IsNullOrWhiteSpace(result.Value))
                        {
                            writer.Write("style=\"color: #ffffff;\"");
                        }
                        writer.Write(">\n                                        ");
                        writer.Write(HttpUtility.HtmlEncode(string.IsNullOrWhiteSpace(result.Value) ? "&nbsp;" : result.Value));
                        writer.Write("\n                                    </div>\n                                ");
                    }
                    writer.Write("\n                            </div>\n                        </div>\n                        \n                    </td>\n                </tr>\n            ");
                }
                else
                {
                    writer.Write("\n                <tr>\n                    <td>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" >\n                            <tr>\n                                <td class=\"tblcell\" width=\"10\">&nbsp;</td>\n                                ");
                    // Column headers come from the result names up to the first later result whose
                    // RowIndex is 1, so the first run of results defines the columns. For example,
                    // RowIndex values 1, 2, 1, 2 give two header cells.
                    for (int i = 0; i < definition.PowershellResults.Count; i++)
                    {
                        if (i > 0 && definition.PowershellResults[i].RowIndex == 1)
                        {
                            break;
                        }
                        writer.Write("\n                                    <td class=\"tblcell\" style=\"white-space: nowrap\" valign=\"middle\">");
                        writer.Write(HttpUtility.HtmlEncode(definition.PowershellResults[i].Name));
                        writer.Write("</td>\n                                ");
                    }
                    writer.Write("\n                                <td class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                            </tr>\n                            <tr>\n                                <td align=\"right\" valign=\"top\" class=\"stippel\" width=\"24\" style=\"white-space: nowrap\">\n                                    <img alt=\"\" src=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("images/");
                    writer.Write(definition.GetIcon);
                    writer.Write("\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                </td>\n                                ");
                    // Values are written in order. Whenever a result after the first has RowIndex
                    // 1, the current row is closed with a filler cell and a new row starts with
                    // the definition icon. For example, RowIndex 1, 2, 1, 2, 1, 2 gives three
                    // rows, and only the middle one gets class ne.
                    for (int i = 0; i < definition.PowershellResults.Count; i++)
                    {
                        if (i > 0 && definition.PowershellResults[i].RowIndex == 1)
                        {
                            writer.Write("\n                                        <td valign=\"top\" class=\"stippel\" width=\"100%\">&nbsp;</td>\n                                        ");
                            rowNumber++;
                            writer.Write("\n                                        </tr><tr ");
                            if (rowNumber % 2 == 0)
                            {
                                writer.Write("class=\"ne\"");
                            }
                            writer.Write(">\n                                        <td align=\"right\" valign=\"top\" class=\"stippel\" width=\"24\" style=\"white-space: nowrap\">\n                                            <img alt=\"\" src=\"");
                            writer.Write(LS.General.PathPrefix());
                            writer.Write("images/");
                            writer.Write(definition.GetIcon);
                            writer.Write("\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                        </td>\n                                    ");
                        }
                        writer.Write("\n                                    <td valign=\"top\" class=\"stippel\" style=\"white-space: nowrap\">\n                                        ");
                        writer.Write(HttpUtility.HtmlEncode(definition.PowershellResults[i].Value));
                        writer.Write("\n                                    </td>\n                                ");
                    }
                    writer.Write("\n                                <td valign=\"top\" class=\"stippel\" width=\"100%\">&nbsp;</td>\n                            </tr>\n                        </table>\n                    </td>\n                </tr>\n            ");
                }
            }
            writer.Write("\n    </table>\n    \n    ");

            // With feature access but no matched definition, a "No information found" note is
            // written below the table.
            if (License.HasAccessToFeatures() && definition == null)
            {
                writer.Write("\n        <div style=\"padding: 10px;\">No information found.</div>\n    ");
            }
            if (!License.HasAccessToFeatures())
            {
                // Without feature access, Server.Execute runs FeatureError.aspx with feature=5 and
                // assetpage=1 and writes its output into the current response.
                Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?feature=5&assetpage=1");
            }
        }
    }
}
