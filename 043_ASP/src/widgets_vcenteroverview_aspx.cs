/*
 * Renders a dashboard widget that shows the entries of Centers as a collapsible tree, with a
 * hidden settings panel above it. The tree runs from datacenters to host clusters, hosts,
 * datastore clusters and datastores, and each host lists its guests, networks and datastores. The
 * constructor records the page's file dependencies once in static fields. FrameworkInitialize then
 * builds a form holding a save button and installs render delegates. At render time
 * __Render__control1 writes the no-cache headers and the jQuery handlers, then renders the form,
 * whose delegate __RenderWidgetForm writes the panel, the button and the tree from inherited
 * members such as TabControlID, Centers and DefaultExpanded.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;

    /// <summary>
    /// The page inherits the members it renders from Widgets_vCenterOverview: Centers,
    /// TabControlID, Height, DefaultExpanded, the Show flags and the save and WidgetForm fields. It
    /// implements IHttpHandler, so the runtime serves a request by calling ProcessRequest below.
    /// The render methods read those inherited members as they stand when rendering runs and never
    /// assign them.
    /// </summary>
    public class widgets_vcenteroverview_aspx : global::Widgets_vCenterOverview, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance and every request of this page type. It
        /// becomes true after the first constructor run, and later instances then skip rebuilding
        /// the dependency list.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency object built once from the two virtual paths in the
        /// constructor. FrameworkInitialize attaches it to each instance. It is passed around as a
        /// plain object, and only the two dependency calls in this class write or read it.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path on every instance. On the first construction only, it
        /// wraps the markup file and its code-behind file as dependencies and stores the result
        /// statically. An instance constructor runs before FrameworkInitialize, so the static value
        /// is in place before AddWrappedFileDependencies reads it there.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public widgets_vcenteroverview_aspx() {
            string[] dependencies;
            // Assigned on every instance, outside the initialization guard, because
            // AppRelativeVirtualPath belongs to each page object and not to the type.
            this.AppRelativeVirtualPath = "~/Widgets/vCenterOverview.aspx";
            // The guard is a plain static bool checked and set without a lock, and the work inside
            // it only builds the dependency object and stores it.
            if ((widgets_vcenteroverview_aspx.__initialized == false)) {
                // Exactly two entries: the markup path first and the code-behind path second.
                // Adding a file to the dependencies means growing this array and filling the new
                // slot before the wrap call.
                dependencies = new string[2];
                dependencies[0] = "~/Widgets/vCenterOverview.aspx";
                dependencies[1] = "~/Widgets/vCenterOverview.aspx.cs";
                widgets_vcenteroverview_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                widgets_vcenteroverview_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the Save Settings button, assigns it to the inherited save field and returns it
        /// to __BuildControlWidgetForm, which adds it to the form as a child. Its ID is "save",
        /// which is also the name the button posts under when it is clicked.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.Button __BuildControlsave() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.save = @__ctrl;
            // The stylesheet skin is applied before CssClass, ID and Text are set, so these
            // explicit values take precedence over any values the skin supplies for the same
            // properties.
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.CssClass = "widgetssavebutton";
            @__ctrl.ID = "save";
            @__ctrl.Text = "Save Settings";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form control, assigns it to the inherited WidgetForm field, nests the save
        /// button as its one parsed child and installs __RenderWidgetForm as its render method. A
        /// render delegate replaces default child rendering, so the button shows up only where that
        /// delegate calls RenderControl on Controls[0].
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlWidgetForm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.WidgetForm = @__ctrl;
            @__ctrl.ID = "WidgetForm";
            // The Target attribute makes the browser send the form's submission to the window or
            // frame named frmwidget, so the page holding the widget is not replaced.
            @__ctrl.Target = "frmwidget";
            System.Web.UI.WebControls.Button __ctrl1;
            // The button is built and added before the render delegate is set. __RenderWidgetForm
            // reads it back by index, so it has to be the form's first child.
            __ctrl1 = this.__BuildControlsave();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderWidgetForm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the form's whole body. First comes the hidden settings panel with its checkboxes,
        /// height box and save button. Then comes a scroll container holding a license error, an
        /// empty-list message or the tree. Element ids carry the TabControlID suffix so that two
        /// widgets on one page get distinct ids, and the script selectors, which use the same
        /// suffix, act on one widget only.
        /// </summary>
        private void __RenderWidgetForm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The panel starts with display: none, so the settings stay hidden when the widget
            // first renders. Its id, like every id below, ends with TabControlID.
            __w.Write("\n    <div class=\"editpanel\" style=\"display: none;padding:4px;\" id=\"citrixEditPanel");
            __w.Write(TabControlID);
            // Input names carry no suffix while ids do. The suffixed ids keep each label's for
            // attribute bound to the right checkbox when several widgets share a page, and the
            // names stay the same for every widget.
            __w.Write("\">\n            <table width=\"100%\" style=\"margin-left: -3px;\">\n                <tr>\n                    <td width=\"30\"><input type=\"checkbox\" name=\"showhosts\" ");
            // The hosts box reflects Showhosts directly. It also acts as the switch for the guests
            // and networks boxes that follow.
            if (Showhosts) {
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" id=\"showhosts");
            __w.Write(TabControlID);
            __w.Write("\"/></td>\n                    <td><label for=\"showhosts");
            __w.Write(TabControlID);
            __w.Write("\"><img alt=\"\" src=\"");
            // PathPrefix is placed in front of every image and page URL in this method, except the
            // first connector image of each datacenter row, which is written as a bare images/
            // path.
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/vmware16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;Show hosts</label></td>\n                </tr>\n                <tr>\n                    <td width=\"30\"><input type=\"checkbox\" name=\"showguests\" ");
            // Guests shows as checked only when both Showhosts and Showguests are true, so a true
            // Showguests still renders unchecked while hosts are off. This matches the change
            // handler in __Render__control1, which clears and disables both dependent boxes when
            // hosts is unchecked.
            if (Showhosts && Showguests) {
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" id=\"showguests");
            __w.Write(TabControlID);
            __w.Write("\" ");
            // The box is disabled whenever Showhosts is false. Browsers do not submit disabled
            // inputs, so no showguests value is posted with the form in that case.
            if (!Showhosts) {
                __w.Write("disabled=\"disabled\"");
            }
            __w.Write("/></td>\n                    <td><label for=\"showguests");
            __w.Write(TabControlID);
            __w.Write("\"><img alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/vmware.gif\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;Show guests</label></td>\n                </tr>\n                <tr>\n                    <td width=\"30\"><input type=\"checkbox\" name=\"shownetworks\" ");
            // Networks follows the same rule as guests: it is checked only when both Showhosts and
            // Shownetworks are true, and it is disabled just below whenever Showhosts is false.
            if (Showhosts && Shownetworks) {
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" id=\"shownetworks");
            __w.Write(TabControlID);
            __w.Write("\" ");
            if (!Showhosts) {
                __w.Write("disabled=\"disabled\"");
            }
            __w.Write("/></td>\n                    <td><label for=\"shownetworks");
            __w.Write(TabControlID);
            __w.Write("\"><img alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/CitrixNetwork16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;Show networks</label></td>\n                </tr>\n                <tr>\n                    <td width=\"30\"><input type=\"checkbox\" name=\"showstorages\" ");
            // Datastores do not depend on the hosts switch. Their checked state comes from
            // Showstorages alone, and this box is never written as disabled.
            if (Showstorages) {
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" id=\"showstorages");
            __w.Write(TabControlID);
            __w.Write("\"/></td>\n                    <td><label for=\"showstorages");
            __w.Write(TabControlID);
            __w.Write("\"><img alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/diskpartition.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;Show datastores</label></td>\n                </tr>\n                <tr><td></td><td></td></tr>\n                <tr><td></td><td></td></tr>\n                <tr>\n                    <td width=\"30\"><input type=\"checkbox\" name=\"defaultexpanded\" ");
            // DefaultExpanded sets this checkbox. Further down it also decides whether tree
            // branches start visible, which toggle image and data-collapsed value each node gets,
            // and whether the top link reads Show all or Hide all.
            if (DefaultExpanded) {
                __w.Write("checked=\"checked\"");
            }
            __w.Write(" id=\"defaultexpanded");
            __w.Write(TabControlID);
            __w.Write("\"/></td>\n                    <td><label for=\"defaultexpanded");
            __w.Write(TabControlID);
            // The height input has a label and id suffixed with TabControlID like the checkboxes,
            // and a bare name, vcenterheight, that the form posts.
            __w.Write("\">Expanded by default</label></td>\n                </tr>\n            </table>\n            <table>\n                <tr>\n                    <td><label for=\"vcenterheight");
            __w.Write(TabControlID);
            __w.Write("\">Height:</label></td>\n                    <td><input id=\"vcenterheight");
            __w.Write(TabControlID);
            __w.Write("\" name=\"vcenterheight\" value=\"");
            // A null or empty Height is shown as auto in the box. The value is HTML-encoded
            // because it lands inside a quoted value attribute. Example: a Height of "250" renders
            // value="250".
            __w.Write(HttpUtility.HtmlEncode(string.IsNullOrEmpty(Height) ? "auto" : Height));
            __w.Write("\" style=\"width: 40px;\"/>&nbsp;(auto/px)</td>\n                </tr>\n            </table>\n            <br/>\n            ");
            // Controls[0] of the form is the save button added in __BuildControlWidgetForm.
            // Rendering it here places it at the foot of the settings panel, inside the hidden
            // div.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n        </div>\n        <div style=\"margin-left: 5px; overflow: auto; height: ");
            // The CSS height is the literal auto when Height equals "auto", and otherwise Height
            // followed by px. Example: "300" becomes height: 300px; and "auto" stays auto. The
            // result is HTML-encoded because it sits inside the style attribute.
            __w.Write(HttpUtility.HtmlEncode(Height == "auto" ? Height : Height + "px"));
            // This container's id, vcenters plus TabControlID, is the root that every delegated
            // script selector in __Render__control1 is scoped to.
            __w.Write(";\" id=\"vcenters");
            __w.Write(TabControlID);
            __w.Write("\">\n            ");
            // The license object is taken from the cache and cast to LS.License. If it reports no
            // access to features, FeatureError.aspx is executed with the feature enum member,
            // converted to its integer value, as the feature query parameter, and no tree markup
            // is written through __w.
            if (!((LS.License)(LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License))).HasAccessToFeatures()) {
                this.Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?feature=" + ((int)LS.Enums.Features.vCenter));
            } else if (Centers.Count == 0) {
                __w.Write("\n                No vCenters scanned yet.  \n            ");
            } else {
                // The top link starts in the state that matches the tree: Hide all when branches
                // render expanded, Show all when they render hidden. The script swaps the link's
                // class and text on each click, so the class written here decides which handler
                // the first click reaches.
                if (DefaultExpanded) {
                    __w.Write("\n                <a href=\"#\" class=\"hideallcitrixdata\" style=\"float: right; margin-right: 10px;\">Hide all</a>\n                ");
                } else {
                    __w.Write("\n                <a href=\"#\" class=\"showallcitrixdata\" style=\"float: right; margin-right: 10px;\">Show all</a>\n                ");
                }
                // A clearing line break comes after the floated link, so the first tree entry
                // starts on its own line below it and not beside it.
                __w.Write("\n                <br class=\"clear\"/>\n                ");
                // One top-level div is written per entry of Centers. Each entry shows a toggle, an
                // icon, and a popup link to asset.aspx with its name and datacenter count. Its
                // datacenters sit in one child div that the toggle shows or hides.
                foreach (LS.Models.vCenter.VCenter u in Centers) {
                    __w.Write("\n                    <div class=\"vcenter\">\n                        ");
                    // data-collapsed mirrors the image: 0 with collapse.gif when expanded, 1 with
                    // expand.gif when collapsed. The click handler decides by the attribute, not
                    // the image, so the two are always written as a pair.
                    if (DefaultExpanded) {
                        __w.Write("\n                            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/collapse.gif\" width=\"9\" height=\"9\" class=\"collapsevcenter\" data-collapsed=\"0\">\n                        ");
                    } else {
                        __w.Write("\n                            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/expand.gif\" width=\"9\" height=\"9\" class=\"collapsevcenter\" data-collapsed=\"1\">\n                        ");
                    }
                    __w.Write("\n                        <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/vcenter16.png\" width=\"16\" height=\"16\" align=\"absbottom\">\n                        <a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("asset.aspx?AssetID=");
                    // AssetId is written twice, into the href query and into the rel attribute. It
                    // is HTML-encoded both times because each copy sits inside a quoted attribute.
                    __w.Write(HttpUtility.HtmlEncode(u.AssetId));
                    __w.Write("\" class=\"popup\" rel=\"");
                    __w.Write(HttpUtility.HtmlEncode(u.AssetId));
                    __w.Write("\"><b>");
                    // The entry's display name comes from ProductInfo.Name and is HTML-encoded
                    // because it is element text inside the link.
                    __w.Write(HttpUtility.HtmlEncode(u.ProductInfo.Name));
                    __w.Write("</b>&nbsp;<span class=\"lg\">(");
                    // This HtmlEncode receives an int, so it goes through the object overload,
                    // which encodes the number's string form. Example: 3 datacenters print as (3).
                    __w.Write(HttpUtility.HtmlEncode(u.Datacenters.Count));
                    __w.Write(")</span></a>\n                        <div style=\"margin-left: 2px; ");
                    // The container for this entry's datacenters is hidden unless DefaultExpanded
                    // is set. It is a direct child div of the .vcenter div, which is what the
                    // script's '> div' selectors act on.
                    if (!DefaultExpanded) {
                        __w.Write("display: none;");
                    }
                    __w.Write("\">\n                            ");
                    // The index f yields lastDatacenter. That flag picks the connector on this
                    // datacenter's row and the first column of every row beneath it.
                    for (int f = 0; f < u.Datacenters.Count; f++) {
                        var datacenter = u.Datacenters[f];
                        // Example: with three datacenters, f = 2 makes lastDatacenter true. That
                        // row gets ar3, and its descendant rows start with blank.png in their
                        // first column. Rows for f = 0 and f = 1 get ar1, and their descendants
                        // get ar4.png.
                        bool lastDatacenter = f + 1 == u.Datacenters.Count;
                        // True when any of the four child collections is non-empty. It chooses a
                        // working toggle image, with class collapsevcenter, over the inert
                        // ar2_small.png marker, and it makes the datacenter link bold. Example: a
                        // datacenter holding only two datastores counts as having children.
                        bool datacenterHasChildren = datacenter.DatastoreClusters.Count > 0 || datacenter.HostClusters.Count > 0 || datacenter.Datastores.Count > 0 || datacenter.Hosts.Count > 0;
                        __w.Write("\n                                <div class=\"datacenter\">\n                                    <img src=\"images/ar");
                        __w.Write(lastDatacenter ? "3" : "1");
                        __w.Write(".png\" class=\"treeviewPart\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                    ");
                        // A node with children gets class collapsevcenter, which the script binds
                        // to. A node without children gets treeviewPart instead, so clicking its
                        // marker does nothing.
                        if (DefaultExpanded) {
                            __w.Write("\n                                        <img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/");
                            // In the expanded branch the image is collapse.gif with data-collapsed
                            // 0. The else branch below writes expand.gif with 1, matching the
                            // pairing the click handler expects.
                            __w.Write(datacenterHasChildren ? "collapse.gif" : "ar2_small.png");
                            __w.Write("\" width=\"9\" height=\"9\" ");
                            if (datacenterHasChildren) {
                                __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                            } else {
                                __w.Write("class=\"treeviewPart\"");
                            }
                            __w.Write(">\n                                    ");
                        } else {
                            __w.Write("\n                                        <img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/");
                            __w.Write(datacenterHasChildren ? "expand.gif" : "ar2_small.png");
                            __w.Write("\" width=\"9\" height=\"9\" ");
                            if (datacenterHasChildren) {
                                __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                            } else {
                                __w.Write("class=\"treeviewPart\"");
                            }
                            __w.Write(">\n                                    ");
                        }
                        __w.Write("\n                                    <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/XenServer_Host16.png\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                    <a href=\"");
                        __w.Write(LS.General.PathPrefix());
                        // Query separators are written as &amp; because the URL sits inside an
                        // HTML attribute.
                        __w.Write("Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=");
                        // The id is HTML-encoded, and the name in the title parameter is
                        // URL-encoded because it becomes part of a query value. Example: the name
                        // "Lab & Test" is written as Lab+%26+Test, so the ampersand cannot start a
                        // new parameter.
                        __w.Write(HttpUtility.HtmlEncode(datacenter.DatacenterID));
                        __w.Write("&amp;title=ESXi%20hosts%20in%20datacenter:%20");
                        __w.Write(HttpUtility.UrlEncode(datacenter.Name));
                        __w.Write("\" ");
                        if (datacenterHasChildren) {
                            __w.Write("style=\"font-weight: bold;\"");
                        }
                        __w.Write(">");
                        // The link text is the HTML-encoded datacenter name, with no count, unlike
                        // the cluster links below.
                        __w.Write(HttpUtility.HtmlEncode(datacenter.Name));
                        __w.Write("</a>\n                                    ");
                        // Host clusters come first among a datacenter's children, then direct
                        // hosts, then datastore clusters, then datastores. Each group sits in its
                        // own child div, hidden unless DefaultExpanded is set. The connector rules
                        // below depend on this order.
                        if (datacenter.HostClusters.Count > 0) {
                            __w.Write("\n                                        <div style=\"");
                            if (!DefaultExpanded) {
                                __w.Write("display: none;");
                            }
                            __w.Write("\">\n                                            ");
                            // The index g gives the cluster's position. It sets the cluster's own
                            // connector and, through clusterBranch, the second column of the host
                            // and group rows under the cluster.
                            for (int g = 0; g < datacenter.HostClusters.Count; g++) {
                                var hostCluster = datacenter.HostClusters[g];
                                __w.Write("\n                                                <div class=\"hostcluster\">\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/");
                                // This is the first column of every row under a datacenter:
                                // ar4.png while more datacenters follow, and blank.png under the
                                // last one. The same ternary recurs on every deeper row.
                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/ar");
                                // The cluster gets ar3 only when it is the last cluster and the
                                // datacenter has no datastore clusters and no direct hosts;
                                // otherwise it gets ar1. Example: with two clusters, no datastore
                                // clusters and no direct hosts, g = 0 gives ar1 and g = 1 gives
                                // ar3.
                                __w.Write(g + 1 == datacenter.HostClusters.Count && datacenter.DatastoreClusters.Count == 0 && datacenter.Hosts.Count == 0 ? "3" : "1");
                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                    ");
                                if (DefaultExpanded) {
                                    __w.Write("\n                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    // Only clusters with at least one host get a toggle. An empty
                                    // cluster shows the ar2_small.png marker, and no child div is
                                    // written for it further down, because that div is guarded by
                                    // the same host count.
                                    __w.Write(hostCluster.Hosts.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                    __w.Write("\" width=\"9\" height=\"9\" ");
                                    if (hostCluster.Hosts.Count > 0) {
                                        __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                    } else {
                                        __w.Write("class=\"treeviewPart\"");
                                    }
                                    __w.Write(">\n                                                    ");
                                } else {
                                    __w.Write("\n                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(hostCluster.Hosts.Count > 0 ? "expand.gif" : "ar2_small.png");
                                    __w.Write("\" width=\"9\" height=\"9\" ");
                                    if (hostCluster.Hosts.Count > 0) {
                                        __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                    } else {
                                        __w.Write("class=\"treeviewPart\"");
                                    }
                                    __w.Write(">\n                                                    ");
                                }
                                __w.Write("\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/cluster_red16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                    <a href=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("Report/report.aspx?det=web50clusteresxis&amp;@clusterid=");
                                // The cluster id goes into the report query HTML-encoded and the
                                // name into the title URL-encoded. This is the same split used for
                                // the datacenter link above.
                                __w.Write(HttpUtility.HtmlEncode(hostCluster.EsxiClusterID));
                                __w.Write("&amp;title=ESXi%20hosts%20in%20cluster:%20");
                                __w.Write(HttpUtility.UrlEncode(hostCluster.Name));
                                __w.Write("\" ");
                                // Bold marks a cluster with hosts, the same condition that gives
                                // it a toggle and a child div.
                                if (hostCluster.Hosts.Count > 0) {
                                    __w.Write("style=\"font-weight: bold;\"");
                                }
                                __w.Write(">");
                                __w.Write(HttpUtility.HtmlEncode(hostCluster.Name));
                                __w.Write("&nbsp;<span class=\"lg\">(");
                                // The count in parentheses is the number of hosts in the cluster.
                                // It can be zero, as in (0).
                                __w.Write(HttpUtility.HtmlEncode(hostCluster.Hosts.Count));
                                __w.Write(")</span></a>\n\n                                                    ");
                                if (hostCluster.Hosts.Count > 0) {
                                    __w.Write("\n                                                        <div style=\"");
                                    if (!DefaultExpanded) {
                                        __w.Write("display: none;");
                                    }
                                    __w.Write("\">\n                                                            ");
                                    // Each host in a cluster renders with three leading columns
                                    // before its toggle: datacenter continuation, cluster
                                    // continuation (clusterBranch) and the host's own connector.
                                    for (int h = 0; h < hostCluster.Hosts.Count; h++) {
                                        var host = hostCluster.Hosts[h];
                                        // lastHost picks the host's connector, ar3 or ar1. It also
                                        // picks the third column of every group and item row under
                                        // the host: blank.png under the last host, ar4.png
                                        // otherwise.
                                        bool lastHost = h + 1 == hostCluster.Hosts.Count;
                                        // Any guests, networks or datastores make the host
                                        // expandable and give it a working toggle.
                                        bool hostHasChildren = host.VirtualMachines.Count > 0 || host.Networks.Count > 0 || host.Datastores.Count > 0;
                                        // clusterBranch is blank.png when this cluster is the last
                                        // one and the datacenter has no direct hosts; otherwise it
                                        // is ar4.png. Example: one cluster and no direct hosts
                                        // gives blank.png, while one cluster plus one direct host
                                        // gives ar4.png. It is computed once per host and reused
                                        // on the host row and each group header row.
                                        string clusterBranch = g + 1 == datacenter.HostClusters.Count && datacenter.Hosts.Count == 0 ? "blank.png" : "ar4.png";
                                        __w.Write("\n                                                                <div class=\"hostclusterhost\">\n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                        // The second column uses the cluster-level continuation
                                        // computed above, so a host row lines up with the rows of
                                        // later clusters or direct hosts.
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(clusterBranch);
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(lastHost ? "ar3.png" : "ar1.png");
                                        // The host's toggle follows the same pattern as the other
                                        // levels: collapse.gif with 0 when expanded, expand.gif
                                        // with 1 when collapsed, and the inert marker when the
                                        // host has no children.
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                    ");
                                        if (DefaultExpanded) {
                                            __w.Write("\n                                                                        <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(hostHasChildren ? "collapse.gif" : "ar2_small.png");
                                            __w.Write("\" width=\"9\" height=\"9\" ");
                                            if (hostHasChildren) {
                                                __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                            } else {
                                                __w.Write("class=\"treeviewPart\"");
                                            }
                                            __w.Write(">\n                                                                    ");
                                        } else {
                                            __w.Write("\n                                                                        <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(hostHasChildren ? "expand.gif" : "ar2_small.png");
                                            __w.Write("\" width=\"9\" height=\"9\" ");
                                            if (hostHasChildren) {
                                                __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                            } else {
                                                __w.Write("class=\"treeviewPart\"");
                                            }
                                            __w.Write(">\n                                                                    ");
                                        }
                                        __w.Write("\n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/vmware16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                    <a href=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("asset.aspx?AssetID=");
                                        // Host rows link to asset.aspx by AssetId with the popup
                                        // class, in the same way as the top-level entries.
                                        __w.Write(HttpUtility.HtmlEncode(host.AssetId));
                                        __w.Write("\" class=\"popup\" rel=\"");
                                        __w.Write(HttpUtility.HtmlEncode(host.AssetId));
                                        __w.Write("\" ");
                                        if (host.VirtualMachines.Count > 0 || host.Networks.Count > 0) {
                                            __w.Write("style=\"font-weight: bold;\"");
                                        }
                                        __w.Write(">\n                                                                        ");
                                        // The host label falls back to Uuid when Hostname is null
                                        // or empty. Either value is HTML-encoded before it is
                                        // written.
                                        __w.Write(HttpUtility.HtmlEncode(string.IsNullOrEmpty(host.Hostname) ? host.Uuid : host.Hostname));
                                        __w.Write("\n                                                                    </a>\n                                                                \n                                                                   ");
                                        // Groups under a host come in a fixed order: guests, then
                                        // networks, then datastores, each written only when
                                        // non-empty. The connectors below judge whether a group is
                                        // last by checking the groups that follow it, so
                                        // reordering the blocks means updating those checks.
                                        if (host.VirtualMachines.Count > 0) {
                                            __w.Write("\n                                                                        <div class=\"hostguests\" style=\"");
                                            if (!DefaultExpanded) {
                                                __w.Write("display: none;");
                                            }
                                            // The group header has its own leading columns:
                                            // datacenter, cluster, host continuation, then the
                                            // header connector.
                                            __w.Write("\">\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(clusterBranch);
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            // The third column is blank.png under the last host in
                                            // the cluster and ar4.png while more hosts follow.
                                            __w.Write(lastHost ? "blank.png" : "ar4.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            // The guests header gets ar3 when the host is last and
                                            // has no networks; otherwise it gets ar1.
                                            __w.Write(lastHost && host.Networks.Count == 0 ? "ar3.png" : "ar1.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            ");
                                            if (DefaultExpanded) {
                                                __w.Write("\n                                                                                <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(host.VirtualMachines.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                                __w.Write("\" width=\"9\" height=\"9\" ");
                                                if (host.VirtualMachines.Count > 0) {
                                                    __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                                } else {
                                                    __w.Write("class=\"treeviewPart\"");
                                                }
                                                __w.Write(">\n                                                                            ");
                                            } else {
                                                __w.Write("\n                                                                                <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(host.VirtualMachines.Count > 0 ? "expand.gif" : "ar2_small.png");
                                                __w.Write("\" width=\"9\" height=\"9\" ");
                                                if (host.VirtualMachines.Count > 0) {
                                                    __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                                } else {
                                                    __w.Write("class=\"treeviewPart\"");
                                                }
                                                __w.Write(">\n                                                                            ");
                                            }
                                            __w.Write("\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/vmware.gif\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            <span><b>Guests</b>&nbsp;<span class=\"lg\">(");
                                            // The header shows the guest count. Example: a host
                                            // with 4 guests prints Guests (4).
                                            __w.Write(HttpUtility.HtmlEncode(host.VirtualMachines.Count));
                                            // The guest rows sit in a nested div, so the header
                                            // toggle, whose parent is the .hostguests div, shows
                                            // and hides exactly this list through the '> div'
                                            // selector.
                                            __w.Write(")</span></span>\n\n                                                                            <div style=\"");
                                            if (!DefaultExpanded) {
                                                __w.Write("display: none;");
                                            }
                                            __w.Write("\">\n                                                                                ");
                                            // Each guest row has five leading columns before its
                                            // icon: datacenter continuation, a cluster column,
                                            // host continuation, a group continuation and the
                                            // guest's own connector.
                                            for (int i = 0; i < host.VirtualMachines.Count; i++) {
                                                var guest = host.VirtualMachines[i];
                                                __w.Write("\n                                                                                    <div class=\"hostguest\">\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/ar");
                                                __w.Write(g + 1 == datacenter.Hosts.Count && datacenter.Datastores.Count == 0 ? "3" : "4");
                                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                // The third column is ar4.png while more hosts
                                                // follow in the cluster and blank.png under the last
                                                // host.
                                                __w.Write(lastHost ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                // The fourth column continues the host's line past
                                                // the guests only when networks or datastores
                                                // follow. With neither, it is blank.png.
                                                __w.Write(host.Networks.Count == 0 && host.Datastores.Count == 0 ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/ar");
                                                // ar3 marks the last guest. Example: three guests
                                                // give ar1, ar1, ar3.
                                                __w.Write(i + 1 == host.VirtualMachines.Count ? "3" : "1");
                                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                // guest.Icon supplies a file name under images/. It
                                                // is HTML-encoded because it lands in the src
                                                // attribute.
                                                __w.Write(HttpUtility.HtmlEncode(guest.Icon));
                                                __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <a href=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("asset.aspx?AssetID=");
                                                __w.Write(HttpUtility.HtmlEncode(guest.AssetId));
                                                __w.Write("\" class=\"popup\" rel=\"");
                                                __w.Write(HttpUtility.HtmlEncode(guest.AssetId));
                                                __w.Write("\">");
                                                // Guest rows link to asset.aspx by AssetId, with the
                                                // HTML-encoded name as link text.
                                                __w.Write(HttpUtility.HtmlEncode(guest.Name));
                                                __w.Write("</a>\n                                                                                    </div>\n                                                                                ");
                                            }
                                            __w.Write("\n                                                                            </div>\n                                                                        </div>\n                                                                    ");
                                        }
                                        // The networks group repeats the guests layout: a header
                                        // with a toggle and count, followed by a nested div of
                                        // item rows.
                                        if (host.Networks.Count > 0) {
                                            __w.Write("\n                                                                        <div class=\"hostnetworks\">\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(clusterBranch);
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(lastHost ? "blank.png" : "ar4.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            // The networks header connector is ar3 for the last
                                            // host and ar1 otherwise.
                                            __w.Write(lastHost ? "ar3.png" : "ar1.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            ");
                                            if (DefaultExpanded) {
                                                __w.Write("\n                                                                                <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(host.Networks.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                                __w.Write("\" width=\"9\" height=\"9\" ");
                                                if (host.Networks.Count > 0) {
                                                    __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                                } else {
                                                    __w.Write("class=\"treeviewPart\"");
                                                }
                                                __w.Write(">\n                                                                            ");
                                            } else {
                                                __w.Write("\n                                                                                <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(host.Networks.Count > 0 ? "expand.gif" : "ar2_small.png");
                                                __w.Write("\" width=\"9\" height=\"9\" ");
                                                if (host.Networks.Count > 0) {
                                                    __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                                } else {
                                                    __w.Write("class=\"treeviewPart\"");
                                                }
                                                __w.Write(">\n                                                                            ");
                                            }
                                            __w.Write("\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/CitrixNetwork_2_16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            <span><b>Networks</b>&nbsp;<span class=\"lg\">(");
                                            // The count in parentheses is host.Networks.Count.
                                            __w.Write(HttpUtility.HtmlEncode(host.Networks.Count));
                                            __w.Write(")</span></span>\n\n                                                                            <div style=\"");
                                            if (!DefaultExpanded) {
                                                __w.Write("display: none;");
                                            }
                                            __w.Write("\">\n                                                                                ");
                                            // The loop variable i is reused here as a new scope,
                                            // so it is independent of the guest loop above.
                                            for (int i = 0; i < host.Networks.Count; i++) {
                                                var network = host.Networks[i];
                                                __w.Write("\n                                                                                    <div class=\"hostnetwork\">\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/ar");
                                                __w.Write(g + 1 == datacenter.Hosts.Count && datacenter.Datastores.Count == 0 ? "3" : "4");
                                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(lastHost ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                // The fourth column continues past the networks only
                                                // when datastores follow; otherwise it is blank.png.
                                                __w.Write(host.Datastores.Count == 0 ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/ar");
                                                // ar3 goes on the final network and ar1 on the
                                                // others.
                                                __w.Write(i + 1 == host.Networks.Count ? "3" : "1");
                                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                // The icon file is looked up from the network's
                                                // NetworkType through
                                                // vCenterNetworkTypeMethods.GetIcon. It is placed
                                                // under images/ and HTML-encoded for the src
                                                // attribute.
                                                __w.Write(HttpUtility.HtmlEncode(LS.Enums.vCenterNetworkTypeMethods.GetIcon(network.NetworkType)));
                                                __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <span>");
                                                // Network names are written as plain spans, not
                                                // links.
                                                __w.Write(HttpUtility.HtmlEncode(network.Name));
                                                __w.Write("</span>\n                                                                                    </div>\n                                                                                ");
                                            }
                                            __w.Write("\n                                                                            </div>\n                                                                        </div>\n                                                                    ");
                                        }
                                        // Datastores are the last group under a host, so their
                                        // header connector below is always ar3, with no condition.
                                        if (host.Datastores.Count > 0) {
                                            __w.Write("\n                                                                        <div class=\"hostdatastores\">\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(clusterBranch);
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/");
                                            __w.Write(lastHost ? "blank.png" : "ar4.png");
                                            __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/ar3.png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            ");
                                            if (DefaultExpanded) {
                                                __w.Write("\n                                                                                <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(host.Datastores.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                                __w.Write("\" width=\"9\" height=\"9\" ");
                                                if (host.Datastores.Count > 0) {
                                                    __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                                } else {
                                                    __w.Write("class=\"treeviewPart\"");
                                                }
                                                __w.Write(">\n                                                                            ");
                                            } else {
                                                __w.Write("\n                                                                                <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(host.Datastores.Count > 0 ? "expand.gif" : "ar2_small.png");
                                                __w.Write("\" width=\"9\" height=\"9\" ");
                                                if (host.Datastores.Count > 0) {
                                                    __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                                } else {
                                                    __w.Write("class=\"treeviewPart\"");
                                                }
                                                __w.Write(">\n                                                                            ");
                                            }
                                            __w.Write("\n                                                                            <img src=\"");
                                            __w.Write(LS.General.PathPrefix());
                                            __w.Write("images/diskpartition.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                            <span><b>Datastores</b>&nbsp;<span class=\"lg\">(");
                                            // The header shows host.Datastores.Count in
                                            // parentheses.
                                            __w.Write(HttpUtility.HtmlEncode(host.Datastores.Count));
                                            __w.Write(")</span></span>\n\n                                                                            <div style=\"");
                                            if (!DefaultExpanded) {
                                                __w.Write("display: none;");
                                            }
                                            __w.Write("\">\n                                                                                ");
                                            // Datastore rows are read by index from
                                            // host.Datastores, and their names are HTML-encoded as
                                            // span text.
                                            for (int i = 0; i < host.Datastores.Count; i++) {
                                                __w.Write("\n                                                                                    <div class=\"hostdatastore\">\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                                __w.Write("\"  class=\"treeviewPart\"align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/ar");
                                                __w.Write(g + 1 == datacenter.Hosts.Count ? "3" : "4");
                                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/");
                                                __w.Write(lastHost ? "blank.png" : "ar4.png");
                                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/blank.png\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/ar");
                                                // ar3 goes on the last datastore and ar1 on the
                                                // rest.
                                                __w.Write(i + 1 == host.Datastores.Count ? "3" : "1");
                                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                                                        <img src=\"");
                                                __w.Write(LS.General.PathPrefix());
                                                __w.Write("images/CitrixStorage16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                                        <span>");
                                                __w.Write(HttpUtility.HtmlEncode(host.Datastores[i].Name));
                                                __w.Write("</span>\n                                                                                    </div>\n                                                                                ");
                                            }
                                            __w.Write("\n                                                                            </div>\n                                                                        </div>\n                                                                    ");
                                        }
                                        __w.Write("\n                                                                </div>\n                                                            ");
                                    }
                                    __w.Write("\n                                                        </div>\n                                                    ");
                                }
                                __w.Write("\n                                                </div>\n                                            ");
                            }
                            __w.Write("\n                                        </div>\n                                    ");
                        }
                        // Hosts placed directly in the datacenter, outside any cluster, have one
                        // column fewer than clustered hosts: datacenter continuation, then the
                        // host's own connector.
                        if (datacenter.Hosts.Count > 0) {
                            __w.Write("\n                                        <div style=\"");
                            if (!DefaultExpanded) {
                                __w.Write("display: none;");
                            }
                            __w.Write("\">\n                                            ");
                            // The index g is reused here for direct hosts. It selects both the
                            // host's connector and hostBranch.
                            for (int g = 0; g < datacenter.Hosts.Count; g++) {
                                var host = datacenter.Hosts[g];
                                // Any guests, networks or datastores make the direct host
                                // expandable and bold.
                                bool hostHasChildren = host.VirtualMachines.Count > 0 || host.Networks.Count > 0 || host.Datastores.Count > 0;
                                // hostBranch is blank.png only when this is the last direct host
                                // and the datacenter has neither datastores nor datastore clusters
                                // after it. Example: with two direct hosts and nothing else, g = 0
                                // gives ar4.png and g = 1 gives blank.png. It fills the second
                                // column of every group and item row under the host.
                                string hostBranch = g + 1 == datacenter.Hosts.Count && datacenter.Datastores.Count == 0 && datacenter.DatastoreClusters.Count == 0 ? "blank.png" : "ar4.png";
                                __w.Write("\n                                                <div class=\"datacenterhost\">\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/");
                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/ar");
                                // The host connector is ar3 when it is the last direct host and
                                // the datacenter has no datastores; otherwise it is ar1.
                                __w.Write(g + 1 == datacenter.Hosts.Count && datacenter.Datastores.Count == 0 ? "3" : "1");
                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                    ");
                                if (DefaultExpanded) {
                                    __w.Write("\n                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(hostHasChildren ? "collapse.gif" : "ar2_small.png");
                                    __w.Write("\" width=\"9\" height=\"9\" ");
                                    if (hostHasChildren) {
                                        __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                    } else {
                                        __w.Write("class=\"treeviewPart\"");
                                    }
                                    __w.Write(">\n                                                    ");
                                } else {
                                    __w.Write("\n                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(hostHasChildren ? "expand.gif" : "ar2_small.png");
                                    __w.Write("\" width=\"9\" height=\"9\" ");
                                    if (hostHasChildren) {
                                        __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                    } else {
                                        __w.Write("class=\"treeviewPart\"");
                                    }
                                    __w.Write(">\n                                                    ");
                                }
                                __w.Write("\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/vmware16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                    <a href=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("asset.aspx?AssetID=");
                                __w.Write(HttpUtility.HtmlEncode(host.AssetId));
                                __w.Write("\" class=\"popup\" rel=\"");
                                __w.Write(HttpUtility.HtmlEncode(host.AssetId));
                                __w.Write("\" ");
                                // Here bold follows hostHasChildren, so a direct host with only
                                // datastores is also shown in bold.
                                if (hostHasChildren) {
                                    __w.Write("style=\"font-weight: bold;\"");
                                }
                                __w.Write(">\n                                                        ");
                                // As with clustered hosts, the label falls back to Uuid when
                                // Hostname is null or empty.
                                __w.Write(HttpUtility.HtmlEncode(string.IsNullOrEmpty(host.Hostname) ? host.Uuid : host.Hostname));
                                __w.Write("\n                                                    </a>\n                                                \n                                                    ");
                                // Direct hosts use the same group order as clustered hosts:
                                // guests, networks, datastores. Each group has one column fewer.
                                if (host.VirtualMachines.Count > 0) {
                                    __w.Write("\n                                                        <div class=\"hostguests\" style=\"");
                                    if (!DefaultExpanded) {
                                        __w.Write("display: none;");
                                    }
                                    __w.Write("\">\n\t\t                                                    <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                            <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    // The second column of each group row is hostBranch, so the
                                    // line continues down only while later direct hosts or
                                    // datastore rows follow.
                                    __w.Write(hostBranch);
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                            <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    // The guests header gets ar3 when neither networks nor
                                    // datastores follow it under this host.
                                    __w.Write(host.Networks.Count == 0 && host.Datastores.Count == 0 ? "ar3.png" : "ar1.png");
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t                                                    ");
                                    if (DefaultExpanded) {
                                        __w.Write("\n\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(host.VirtualMachines.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                        __w.Write("\" width=\"9\" height=\"9\" ");
                                        if (host.VirtualMachines.Count > 0) {
                                            __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                        } else {
                                            __w.Write("class=\"treeviewPart\"");
                                        }
                                        __w.Write(">\n\t\t                                                    ");
                                    } else {
                                        __w.Write("\n\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(host.VirtualMachines.Count > 0 ? "expand.gif" : "ar2_small.png");
                                        __w.Write("\" width=\"9\" height=\"9\" ");
                                        if (host.VirtualMachines.Count > 0) {
                                            __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                        } else {
                                            __w.Write("class=\"treeviewPart\"");
                                        }
                                        __w.Write(">\n\t\t                                                    ");
                                    }
                                    __w.Write("\n\t\t                                                    <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/vmware.gif\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n\t\t                                                    <span><b>Guests</b>&nbsp;<span class=\"lg\">(");
                                    __w.Write(HttpUtility.HtmlEncode(host.VirtualMachines.Count));
                                    __w.Write(")</span></span>\n\n\t\t                                                    <div style=\"");
                                    if (!DefaultExpanded) {
                                        __w.Write("display: none;");
                                    }
                                    __w.Write("\">\n\t\t\t                                                    ");
                                    // The index h names the guest's position, and its final value
                                    // selects the ar3 connector.
                                    for (int h = 0; h < host.VirtualMachines.Count; h++) {
                                        var guest = host.VirtualMachines[h];
                                        __w.Write("\n\t\t\t\t                                                    <div class=\"hostguest\">\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(hostBranch);
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        // This column continues the host's group line past the
                                        // guest rows only when networks or datastores come after
                                        // them.
                                        __w.Write(host.Networks.Count == 0 && host.Datastores.Count == 0 ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/ar");
                                        // Example: with two guests, h = 0 gives ar1 and h = 1
                                        // gives ar3.
                                        __w.Write(h + 1 == host.VirtualMachines.Count ? "3" : "1");
                                        __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        // The guest icon comes from guest.Icon and is HTML-encoded
                                        // for the src attribute, as in the clustered branch.
                                        __w.Write(HttpUtility.HtmlEncode(guest.Icon));
                                        __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n\t\t\t\t\t                                                    <a href=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("asset.aspx?AssetID=");
                                        __w.Write(HttpUtility.HtmlEncode(guest.AssetId));
                                        __w.Write("\" class=\"popup\" rel=\"");
                                        __w.Write(HttpUtility.HtmlEncode(guest.AssetId));
                                        __w.Write("\">");
                                        __w.Write(HttpUtility.HtmlEncode(guest.Name));
                                        __w.Write("</a>\n\t\t\t\t                                                    </div>\n\t\t\t                                                    ");
                                    }
                                    __w.Write("\n\t\t                                                    </div>\n\t                                                    </div>\n                                                    ");
                                }
                                // The networks group under a direct host mirrors the guests group:
                                // a header, then a nested div of rows.
                                if (host.Networks.Count > 0) {
                                    __w.Write("                                           \n                                                        <div class=\"hostnetworks\">\n                                                            <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                            <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(hostBranch);
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                            <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    // The networks header gets ar3 when no datastores follow, and
                                    // ar1 otherwise.
                                    __w.Write(host.Datastores.Count == 0 ? "ar3.png" : "ar1.png");
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                            ");
                                    if (DefaultExpanded) {
                                        __w.Write("\n                                                                <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(host.Networks.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                        __w.Write("\" width=\"9\" height=\"9\" ");
                                        if (host.Networks.Count > 0) {
                                            __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                        } else {
                                            __w.Write("class=\"treeviewPart\"");
                                        }
                                        __w.Write(">\n                                                            ");
                                    } else {
                                        __w.Write("\n                                                                <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(host.Networks.Count > 0 ? "expand.gif" : "ar2_small.png");
                                        __w.Write("\" width=\"9\" height=\"9\" ");
                                        if (host.Networks.Count > 0) {
                                            __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                        } else {
                                            __w.Write("class=\"treeviewPart\"");
                                        }
                                        __w.Write(">\n                                                            ");
                                    }
                                    __w.Write("\n\t\t                                                    <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/CitrixNetwork_2_16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n\t\t                                                    <span><b>Networks</b>&nbsp;<span class=\"lg\">(");
                                    __w.Write(HttpUtility.HtmlEncode(host.Networks.Count));
                                    __w.Write(")</span></span>\n\n\t\t                                                    <div style=\"");
                                    if (!DefaultExpanded) {
                                        __w.Write("display: none;");
                                    }
                                    __w.Write("\">\n\t\t\t                                                    ");
                                    for (int h = 0; h < host.Networks.Count; h++) {
                                        var network = host.Networks[h];
                                        __w.Write("\n\t\t\t\t                                                    <div class=\"hostnetwork\">\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(hostBranch);
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        // This column is blank when no datastores follow the
                                        // networks and shows the continuation image otherwise.
                                        __w.Write(host.Datastores.Count == 0 ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/ar");
                                        // ar3 goes on the last network in the list.
                                        __w.Write(h + 1 == host.Networks.Count ? "3" : "1");
                                        __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        // The network icon is resolved from NetworkType, the same
                                        // lookup as for clustered hosts.
                                        __w.Write(HttpUtility.HtmlEncode(LS.Enums.vCenterNetworkTypeMethods.GetIcon(network.NetworkType)));
                                        __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n\t\t\t\t\t                                                    <span>");
                                        __w.Write(HttpUtility.HtmlEncode(network.Name));
                                        __w.Write("</span>\n\t\t\t\t                                                    </div>\n\t\t\t                                                    ");
                                    }
                                    __w.Write("\n\t\t                                                    </div>\n\t                                                    </div>\n                                                    ");
                                }
                                // Datastores close out a direct host's groups.
                                if (host.Datastores.Count > 0) {
                                    __w.Write("\n\t                                                    <div class=\"hostdatastores\">\n\t                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n\t                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(hostBranch);
                                    __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    // Datastores are the last group under a direct host, so the
                                    // header connector is fixed at ar3.
                                    __w.Write("images/ar3.png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t                                                        ");
                                    if (DefaultExpanded) {
                                        __w.Write("\n\t                                                            <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(host.Datastores.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                        __w.Write("\" width=\"9\" height=\"9\" ");
                                        if (host.Datastores.Count > 0) {
                                            __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                        } else {
                                            __w.Write("class=\"treeviewPart\"");
                                        }
                                        __w.Write(">\n\t                                                        ");
                                    } else {
                                        __w.Write("\n\t                                                            <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(host.Datastores.Count > 0 ? "expand.gif" : "ar2_small.png");
                                        __w.Write("\" width=\"9\" height=\"9\" ");
                                        if (host.Datastores.Count > 0) {
                                            __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                        } else {
                                            __w.Write("class=\"treeviewPart\"");
                                        }
                                        __w.Write(">\n\t                                                        ");
                                    }
                                    __w.Write("\n\t\t                                                    <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/diskpartition.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n\t\t                                                    <span><b>Datastores</b>&nbsp;<span class=\"lg\">(");
                                    __w.Write(HttpUtility.HtmlEncode(host.Datastores.Count));
                                    __w.Write(")</span></span>\n\n\t\t                                                    <div style=\"");
                                    if (!DefaultExpanded) {
                                        __w.Write("display: none;");
                                    }
                                    __w.Write("\">\n\t\t\t                                                    ");
                                    // Each datastore row reads its name by index from
                                    // host.Datastores.
                                    for (int h = 0; h < host.Datastores.Count; h++) {
                                        __w.Write("\n\t\t\t\t                                                    <div class=\"hostdatastore\">\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(hostBranch);
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t                                                        <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        // The fourth column is a fixed blank spacer because no
                                        // group follows the datastores.
                                        __w.Write("images/blank.png\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/ar");
                                        // ar3 goes only on the final datastore.
                                        __w.Write(h + 1 == host.Datastores.Count ? "3" : "1");
                                        __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n\t\t\t\t\t                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/CitrixStorage16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n\t\t\t\t\t                                                    <span>");
                                        __w.Write(HttpUtility.HtmlEncode(host.Datastores[h].Name));
                                        __w.Write("</span>\n\t\t\t\t                                                    </div>\n\t\t\t                                                    ");
                                    }
                                    __w.Write("\n\t\t                                                    </div>\n\t                                                    </div>\n                                                    ");
                                }
                                __w.Write("\n                                                </div>\n                                            ");
                            }
                            __w.Write("\n                                        </div>\n                                    ");
                        }
                        // Datastore clusters follow the direct hosts. Each cluster row shows a
                        // toggle when the cluster has datastores, a report link, and its datastore
                        // count.
                        if (datacenter.DatastoreClusters.Count > 0) {
                            __w.Write("\n                                        <div style=\"");
                            if (!DefaultExpanded) {
                                __w.Write("display: none;");
                            }
                            __w.Write("\">\n                                            ");
                            for (int g = 0; g < datacenter.DatastoreClusters.Count; g++) {
                                var datastoreCluster = datacenter.DatastoreClusters[g];
                                __w.Write("\n                                                <div class=\"datastorecluster\">\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/");
                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/ar");
                                // The connector is ar3 when this is the last datastore cluster and
                                // no plain datastores follow in the datacenter; otherwise it is
                                // ar1.
                                __w.Write(g + 1 == datacenter.DatastoreClusters.Count && datacenter.Datastores.Count == 0 ? "3" : "1");
                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                    ");
                                if (DefaultExpanded) {
                                    __w.Write("\n                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    // Only a cluster with at least one datastore gets a working
                                    // toggle. An empty one shows the inert marker.
                                    __w.Write(datastoreCluster.Datastores.Count > 0 ? "collapse.gif" : "ar2_small.png");
                                    __w.Write("\" width=\"9\" height=\"9\" ");
                                    if (datastoreCluster.Datastores.Count > 0) {
                                        __w.Write("class=\"collapsevcenter\" data-collapsed=\"0\"");
                                    } else {
                                        __w.Write("class=\"treeviewPart\"");
                                    }
                                    __w.Write(">\n                                                    ");
                                } else {
                                    __w.Write("\n                                                        <img src=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("images/");
                                    __w.Write(datastoreCluster.Datastores.Count > 0 ? "expand.gif" : "ar2_small.png");
                                    __w.Write("\" width=\"9\" height=\"9\" ");
                                    if (datastoreCluster.Datastores.Count > 0) {
                                        __w.Write("class=\"collapsevcenter\" data-collapsed=\"1\"");
                                    } else {
                                        __w.Write("class=\"treeviewPart\"");
                                    }
                                    __w.Write(">\n                                                    ");
                                }
                                __w.Write("\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/cluster16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                    <a href=\"");
                                __w.Write(LS.General.PathPrefix());
                                // The report link is keyed by the HTML-encoded datastore cluster
                                // id, and the title carries the URL-encoded cluster name.
                                __w.Write("Report/report.aspx?det=web50datastoreclusterdatastores&amp;@datastoreclusterid=");
                                __w.Write(HttpUtility.HtmlEncode(datastoreCluster.DatastoreClusterID));
                                __w.Write("&amp;title=Datastores%20in%20datastore%20cluster:%20");
                                __w.Write(HttpUtility.UrlEncode(datastoreCluster.Name));
                                __w.Write("\" ");
                                // Bold marks a datastore cluster that has datastores.
                                if (datastoreCluster.Datastores.Count > 0) {
                                    __w.Write("style=\"font-weight: bold;\"");
                                }
                                __w.Write(">");
                                __w.Write(HttpUtility.HtmlEncode(datastoreCluster.Name));
                                __w.Write("&nbsp;<span class=\"lg\">(");
                                // The count in parentheses is the number of datastores in the
                                // cluster, and it may be zero.
                                __w.Write(HttpUtility.HtmlEncode(datastoreCluster.Datastores.Count));
                                __w.Write(")</span></a>\n                                                \n                                                    ");
                                if (datacenter.DatastoreClusters.Count > 0) {
                                    __w.Write("\n                                                        <div style=\"");
                                    if (!DefaultExpanded) {
                                        __w.Write("display: none;");
                                    }
                                    __w.Write("\">\n                                                            ");
                                    // Each datastore in the cluster gets three leading columns
                                    // before its storage icon.
                                    for (int h = 0; h < datastoreCluster.Datastores.Count; h++) {
                                        __w.Write("\n                                                                <div class=\"datastoreclusterdatastore\">\n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/> \n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        // The second column is blank.png under the last datastore
                                        // cluster and ar4.png otherwise.
                                        __w.Write(g + 1 == datacenter.DatastoreClusters.Count ? "blank.png" : "ar4.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/");
                                        // ar3 marks the last datastore in the cluster.
                                        __w.Write(h + 1 == datastoreCluster.Datastores.Count ? "ar3.png" : "ar1.png");
                                        __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                    <img src=\"");
                                        __w.Write(LS.General.PathPrefix());
                                        __w.Write("images/CitrixStorage16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                                    <span>");
                                        __w.Write(HttpUtility.HtmlEncode(datastoreCluster.Datastores[h].Name));
                                        __w.Write("</span>\n                                                                </div>\n                                                            ");
                                    }
                                    __w.Write("\n                                                        </div>\n                                                    ");
                                }
                                __w.Write("\n                                                </div>\n                                            ");
                            }
                            __w.Write("\n                                        </div>\n                                    ");
                        }
                        // Plain datastores are the final group in a datacenter, so their
                        // connectors depend only on their own position.
                        if (datacenter.Datastores.Count > 0) {
                            __w.Write("\n                                        <div style=\"");
                            if (!DefaultExpanded) {
                                __w.Write("display: none;");
                            }
                            __w.Write("\">\n                                            ");
                            for (int g = 0; g < datacenter.Datastores.Count; g++) {
                                __w.Write("\n                                                <div class=\"datacenterdatastore\">\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/");
                                // The first column again follows lastDatacenter, as on every row
                                // under the datacenter.
                                __w.Write(lastDatacenter ? "blank.png" : "ar4.png");
                                __w.Write("\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\"/> \n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/ar");
                                // Example: three datastores give ar1, ar1, ar3.
                                __w.Write(g + 1 == datacenter.Datastores.Count ? "3" : "1");
                                __w.Write(".png\" class=\"treeviewPart\" align=\"absbottom\" width=\"16\" height=\"16\" style=\"margin-left: 2px;\"/>\n                                                    <img src=\"");
                                __w.Write(LS.General.PathPrefix());
                                __w.Write("images/CitrixStorage16.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                                // Datastore names are HTML-encoded, like every other name in the
                                // tree.
                                __w.Write(HttpUtility.HtmlEncode(datacenter.Datastores[g].Name));
                                __w.Write("</span>\n                                                </div>\n                                            ");
                            }
                            __w.Write("\n                                        </div>\n                                    ");
                        }
                        // Closes the .datacenter div opened at the start of this iteration.
                        __w.Write("\n                                </div>\n                            ");
                    }
                    // Closes the datacenter container and the .vcenter div for this entry.
                    __w.Write("\n                        </div>\n                    </div>\n                ");
                }
            }
            // Closes the scroll container opened before the license check. It is written on every
            // path: license error, empty list or tree.
            __w.Write("\n            <div stle=\"margin-bottom: 15px;\"></div>\n        </div>\n    ");
        }
        
        /// <summary>
        /// Sets page options on the instance passed in and calls InitializeCulture. It then builds
        /// the form with its button, adds the form as the page's child and installs
        /// __Render__control1 as the page's render method. FrameworkInitialize calls it, so the
        /// controls exist before the page lifecycle events run.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(widgets_vcenteroverview_aspx @__ctrl) {
            System.Web.UI.HtmlControls.HtmlForm __ctrl1;
            // With view state off, control values are not round-tripped in a hidden field. With
            // event validation off, posted values are not checked against the ones that were
            // rendered.
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is set before the form is built, so anything created below sees the culture
            // that InitializeCulture chose.
            this.InitializeCulture();
            __ctrl1 = this.__BuildControlWidgetForm();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            // With a render delegate in place, the page's children render only where
            // __Render__control1 calls RenderControl.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the page-level output: no-cache headers, a script of delegated jQuery handlers
        /// scoped to this widget's TabControlID, and then a dragbox-content wrapper around the form
        /// rendered from Controls[0]. Image paths in the script use the same PathPrefix as the tree
        /// markup, so swapped images resolve the same way as the ones first rendered.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            this.Response.CacheControl = "no-cache";
            this.Response.AddHeader("Pragma", "no-cache");
            this.Response.Expires = -1;
            // Each handler is first removed with off and then attached with on, using the same
            // event and selector. The handlers are delegated on document, so without off, loading
            // this widget's markup again into the same page would add a second handler, and one
            // click would toggle twice and leave the node unchanged.
            __w.Write("\n\n<script type=\"text/javascript\">\n    $(document).off('click', '#vcenters");
            __w.Write(TabControlID);
            __w.Write(" .collapsevcenter');\n    $(document).on('click', '#vcenters");
            __w.Write(TabControlID);
            // A click toggles one level. It shows or hides the direct child divs of the image's
            // parent and flips data-collapsed and the image source to match.
            __w.Write(" .collapsevcenter', function (e) {\n        var collapsed = $(this).attr('data-collapsed') === '1';\n        if(collapsed) {\n            $(this).parent().find('> div').show();\n            $(this).attr('data-collapsed', '0');\n            $(this).attr('src', '");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/collapse.gif');\n        } else {\n            $(this).parent().find('> div').hide();\n            $(this).attr('data-collapsed', '1');\n            $(this).attr('src', '");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/expand.gif');\n        }\n    });\n\n    $(document).off('dblclick', '#vcenters");
            __w.Write(TabControlID);
            __w.Write(" .collapsevcenter');\n    $(document).on('dblclick', '#vcenters");
            __w.Write(TabControlID);
            // A double-click applies the clicked image's state to every toggle inside its parent,
            // including nested ones. Browsers send two click events before dblclick, so the
            // single-click handler flips the node twice first. Trace: a collapsed node goes from 1
            // to 0, then back to 1, then dblclick reads 1 and expands the whole subtree.
            __w.Write(" .collapsevcenter', function (e) {\n        var collapsed = $(this).attr('data-collapsed') === '1';\n        $(this).parent().find('.collapsevcenter').each(function () {\n            if (collapsed) {\n                $(this).parent().find('> div').show();\n                $(this).attr('data-collapsed', '0');\n                $(this).attr('src', '");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/collapse.gif');\n            } else {\n                $(this).parent().find('> div').hide();\n                $(this).attr('data-collapsed', '1');\n                $(this).attr('src', '");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/expand.gif');\n            }\n        });\n    });\n\n    $(document).off('click', '#vcenters");
            __w.Write(TabControlID);
            __w.Write(" .showallcitrixdata');\n    $(document).on('click', '#vcenters");
            __w.Write(TabControlID);
            // Show all takes every tree container class inside the link's parent, shows their
            // direct child divs, resets all toggles to expanded, and then changes the link's own
            // class and text. The handlers are delegated by class, so the new class sends the next
            // click to the Hide all handler.
            __w.Write(" .showallcitrixdata', function (e) {\n        e.preventDefault();\n        var parent = $(this).parent();\n        parent.find('.vcenter').find('> div').show();\n        parent.find('.datacenter').find('> div').show();\n        parent.find('.hostcluster').find('> div').show();\n        parent.find('.hostclusterhost').find('> div').show();\n        parent.find('.datacenterhost').find('> div').show();\n        parent.find('.datastorecluster').find('> div').show();\n        parent.find('.hostguests').find('> div').show();\n        parent.find('.hostnetworks').find('> div').show();\n        parent.find('.hostdatastores').find('> div').show();\n        parent.find('.collapsevcenter').attr('data-collapsed', '0').attr('src', '");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/collapse.gif');\n        $(this).attr('class', 'hideallcitrixdata');\n        $(this).html('Hide all');\n    });\n\n    $(document).off('click', '#vcenters");
            __w.Write(TabControlID);
            __w.Write(" .hideallcitrixdata');\n    $(document).on('click', '#vcenters");
            __w.Write(TabControlID);
            // Hide all mirrors Show all. It hides the same direct child divs, marks every toggle
            // collapsed with expand.gif, and switches the link back to the Show all class and
            // text.
            __w.Write(" .hideallcitrixdata', function (e) {\n        e.preventDefault();\n        var parent = $(this).parent();\n        parent.find('.vcenter').find('> div').hide();\n        parent.find('.datacenter').find('> div').hide();\n        parent.find('.hostcluster').find('> div').hide();\n        parent.find('.hostclusterhost').find('> div').hide();\n        parent.find('.datacenterhost').find('> div').hide();\n        parent.find('.datastorecluster').find('> div').hide();\n        parent.find('.hostguests').find('> div').hide();\n        parent.find('.hostnetworks').find('> div').hide();\n        parent.find('.hostdatastores').find('> div').hide();\n        parent.find('.collapsevcenter').attr('data-collapsed', '1').attr('src', '");
            __w.Write(LS.General.PathPrefix());
            // Changing the hosts checkbox forces guests and networks to match. Checking it checks
            // and enables both, and unchecking it clears and disables both. This is the same rule
            // the panel follows when it is first rendered.
            __w.Write("images/expand.gif');\n        $(this).attr('class', 'showallcitrixdata');\n        $(this).html('Show all');\n    });\n\n    $(document).off('change', '#showhosts");
            __w.Write(TabControlID);
            __w.Write("');\n    $(document).on('change', '#showhosts");
            __w.Write(TabControlID);
            __w.Write("', function () {\n        if($(this).prop('checked')) {\n            $('#showguests");
            __w.Write(TabControlID);
            __w.Write("').prop('checked', true).removeAttr('disabled');\n            $('#shownetworks");
            __w.Write(TabControlID);
            __w.Write("').prop('checked', true).removeAttr('disabled');\n        } else {\n            $('#showguests");
            __w.Write(TabControlID);
            __w.Write("').prop('checked', false).attr('disabled', 'disabled');\n            $('#shownetworks");
            __w.Write(TabControlID);
            __w.Write("').prop('checked', false).attr('disabled', 'disabled');\n        }\n    });\n</script>\n\n<div class=\"dragbox-content\">\n    <form>\n    </form>\n    ");
            // Controls[0] of the page is the form added in __BuildControlTree. Rendering it runs
            // __RenderWidgetForm inside the form tag, within the dragbox-content div.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n</div>\n");
        }
        
        /// <summary>
        /// Runs the base initialization, then builds this page's controls, attaches the static file
        /// dependencies and turns on request validation. The dependency step reads the value the
        /// constructor stored, and that value is in place because the constructor always runs
        /// first.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(widgets_vcenteroverview_aspx.__fileDependencies);
            // ValidateInput flags the request's Form, QueryString and Cookies collections, so
            // later reads of them are checked by the framework's request validation.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed integer for this page type. It does not depend on any instance or
        /// request state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -23082492;
        }
        
        /// <summary>
        /// This is the IHttpHandler entry point. It passes the context straight to the base page,
        /// which runs the lifecycle, including FrameworkInitialize and the render delegates above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
