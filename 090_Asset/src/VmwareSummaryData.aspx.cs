/*
 * Renders the VMware part of an asset's summary page as hand-built HTML strings written straight
 * to the output, with no server controls. Render walks a fixed sequence of sections: guest
 * networks, guest snapshots, one interface table per vCenter network type, then guests,
 * datacenters, ESXi clusters, ESXi hosts, datastore clusters and datastores, and finally a
 * two-column summary table. Each section reads one collection or DataTable property of the page
 * and is gated by whether it has items and by the asset Type value (70, 18 or 69). The local
 * counter i2 carries row striping from the interface tables into the guest table and is reset
 * before the datastore table. All of these properties must hold their data before Render runs,
 * because view state is switched off in FrameworkInitialize and nothing is restored between
 * requests.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using LS;
using LS.Enums;
using LS.Extensions;
using LS.Models.Assets;
using LS.WS;

public partial class Asset_Summary_VmwareSummaryData
{
	/// <summary>
	/// Runs the base initialization first and then disables view state for the page, so nothing is
	/// written to or read from view state and every request's output comes only from the data
	/// properties that Render reads.
	/// </summary>
	protected override void FrameworkInitialize()
	{
		base.FrameworkInitialize();
		EnableViewState = false;
	}

	/// <summary>
	/// Builds the page output by writing markup strings to writer in a fixed top-to-bottom order.
	/// base.Render is not called, so this override emits only what it writes itself. Data values
	/// are mostly passed through HttpUtility.HtmlEncode, or UrlEncode inside report titles, before
	/// being concatenated into the markup.
	/// </summary>
	protected override void Render(HtmlTextWriter writer)
	{
		// The current user supplies DateTimeFormat for every timestamp cell and DateFormat for the
		// BIOS date row; the same object is used for the whole render.
		var usr = LS.User.Current();
		// i2 drives the "ne" stripe class in the guest and datastore tables. It starts at 0, is
		// set to 1 each time an interface section opens, grows by one per written interface row,
		// and keeps its last value into the guest table. Example: one interface section with 2
		// written rows leaves i2 = 3, so the first guest row (3 % 2 = 1) is unshaded; with no
		// interface section i2 stays 0 and the first guest row is shaded.
		var i2 = 0;

		// Type 70 shows the guest network table even when DsGuestNetwork is empty, leaving only
		// the title and header rows; any other Type needs at least one entry.
		if (DsGuestNetwork.Count > 0 || (Type == 70))
		{
			// Title bar and column headers; the header has twelve cells, and the last, 100% wide
			// empty cell pushes the data columns to the left. Each data row below writes the same
			// twelve cells.
			writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n      <tr>\n          <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap;\"><strong><img src=\"" + General.PathPrefix() + "images/CitrixVirtualInterface_2_16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />VMware Guest Networks</strong></td>" + "\n      </tr>" + "\n      <tr>" + "\n          <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">" + "\n              <thead>" + "\n              <tr class=\"sml\">" + "\n                  <td valign=\"middle\" class=\"tblcell\" width=\"16\"></td>" + "\n                  <td valign=\"middle\" class=\"tblcell\"></td>" + "\n                  <td valign=\"middle\" class=\"tblcell\">Name</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\">MAC</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">IP Address</td> " + "\n                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Domain Name</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\">DNS</td> " + "\n                  <td valign=\"middle\" class=\"tblcell\">Mask</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">IPv6 Address</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">IPv4 DHCP Enabled</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">IPv6 DHCP Enabled</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>" + "\n              </tr>" + "\n              </thead>" + "\n              ");

			// One row per guest network entry, with no stripe class; the first cell shows
			// connection state, the second a fixed interface icon.
			for (var i = 0; i < DsGuestNetwork.Count; i++)
			{
				writer.Write("\n                  <tr>" + "\n                      <td width=\"20\" align=\"center\">\n                            ");

				// IsConnected picks the ok icon titled "Connected"; otherwise the neutral icon
				// titled "Not connected".
				if (DsGuestNetwork[i].IsConnected)
				{
					writer.Write("\n                                <img src=\"" + General.PathPrefix() + "images/ok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Connected\"/>\n                                ");
				}
				else
				{
					writer.Write("\n                                <img src=\"" + General.PathPrefix() + "images/neutral.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Not connected\"/>\n                                ");
				}

				// Name, MAC, IP, domain, DNS, mask and IPv6 values are written as they are stored,
				// each HTML-encoded; no formatting or splitting is done here.
				writer.Write("\n                      </td>" + "\n                      <td width=\"20\" align=\"center\"><img src=\"" + General.PathPrefix() + "images/CitrixVirtualInterface16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>" + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].Name) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].Mac) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].IpAddress) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].DomainName) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].DnsAddresses) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].SubnetMask) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].Ipv6Addresses) + "</td> ");

				// A null Ipv4DhcpEnabled becomes false through GetValueOrDefault, so unknown and
				// disabled both render as "no".
				writer.Write("\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].Ipv4DhcpEnabled.GetValueOrDefault() ? "yes" : "no") + "</td>");

				// Same null-as-"no" rule for Ipv6DhcpEnabled, then the filler cell and the row
				// close.
				writer.Write("\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestNetwork[i].Ipv6DhcpEnabled.GetValueOrDefault() ? "yes" : "no") + "</td>" + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>" + "\n                  </tr>" + "\n              ");
			}

			// Closes the inner and outer tables and adds a line break before the next section.
			writer.Write("\n          </table></td>" + "\n      </tr>" + "\n  </table>" + "\n  <br />    \n");
		}

		// Same gate as guest networks: at least one snapshot, or Type 70 for an empty table with
		// headers only.
		if (DsGuestSnapshot.Count > 0 || Type == 70)
		{
			writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n      <tr>\n          <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap;\"><strong><img src=\"" + General.PathPrefix() + "images/camera.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />VMware Guest Snapshots</strong></td>" + "\n      </tr>" + "\n      <tr>" + "\n          <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">" + "\n              <thead>" + "\n              <tr class=\"sml\">" + "\n                  <td valign=\"middle\" class=\"tblcell\"></td>" + "\n                  <td valign=\"middle\" class=\"tblcell\">Name</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\">Created</td>" + "\n                  <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>" + "\n              </tr>" + "\n              </thead>" + "\n              ");
			for (var i = 0; i < DsGuestSnapshot.Count; i++)
			{
				// Each snapshot row shows a fixed icon, the name and CreateTime formatted with the
				// user's DateTimeFormat string; rows are not striped.
				writer.Write("\n                  <tr>" + "\n                      <td width=\"20\" align=\"center\"><img src=\"" + General.PathPrefix() + "images/slide.png\" alt=\"\" width=\"16\" height=\"16\" /></td>" + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestSnapshot[i].Name) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsGuestSnapshot[i].CreateTime.ToString(usr.DateTimeFormat)) + "</td> " + "\n                      <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>" + "\n                  </tr>" + "\n              ");
			}

			writer.Write("\n          </table></td>" + "\n      </tr>" + "\n  </table>" + "\n  <br />\n");
		}

		// Enum.GetValues returns the enum's values ordered by their underlying value, so the
		// interface sections appear in that order, one pass per value.
		var vNetworkType = (VCenterNetworkType[])Enum.GetValues(typeof(VCenterNetworkType));

		for (var i = 0; i < vNetworkType.Length; i++)
		{
			var networkType = vNetworkType[i];
			// A section opens when at least one row of DsVmwareNetwork has this NetworkType. The
			// second operand is true only for Type 69 (Type 18 fails the Type != 18 part); then
			// every network type gets a section as long as the table holds at least one row. On an
			// empty table Any returns false, so no section opens for any Type.
			if (DsVmwareNetwork.AsEnumerable().Any(x => x.Field<int>("NetworkType") == (int) networkType || ((Type == 18 || Type == 69) && Type != 18)))
			{
				// The header icon comes from vCenterNetworkTypeMethods.GetHeadIcon and the label
				// from the enum description in lower case; e.g. a type described as "Physical"
				// gives "VMware physical interfaces".
				writer.Write(" \t\t\n\t\t<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n\t\t\t<tr>\n\t\t\t\t<td width=\"50%\" valign=\"middle\" class=\"compmenu\"><strong><img src=\"" + General.PathPrefix() + "images/" + HttpUtility.HtmlEncode(vCenterNetworkTypeMethods.GetHeadIcon(networkType)) + "\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /> VMware " + HttpUtility.HtmlEncode(networkType.GetDescription().ToLower()) + " interfaces</strong></td>\n\t\t\t</tr>\n\t\t\t<tr>\n\t\t\t\t<td valign=\"top\" >\n\t\t\t\t\t<table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n\t\t\t\t\t\t<tr class=\"sml\">\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">Name</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">IP Address</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Subnet</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">MAC</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Connection</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">IPv6 Address</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Speed</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Mtu</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Last Seen</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Last Changed</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n\t\t\t\t\t\t</tr>\n\t\t\t\t\t\t");
				// Reset at each opened section; the value left after the last opened section is
				// what the guest table starts from.
				i2 = 1;

				// Rows are listed only for types whose lower-cased description is "virtual" or
				// "physical"; any other type that passed the check above gets its header row and
				// an empty table.
				if (networkType.GetDescription().ToLower() == "virtual" || networkType.GetDescription().ToLower() == "physical")
				{
					// The whole table is scanned once per type, so rows need not be grouped by
					// type; rows of other types are dropped by the next check.
					for (var j = 0; j < DsVmwareNetwork.Rows.Count; j++)
					{
						// The cast unboxes the cell, so the NetworkType column must hold int
						// values.
						if ((int) DsVmwareNetwork.Rows[j]["NetworkType"] != (int) networkType) continue;
						if (j > 0 && DsVmwareNetwork.Rows[j]["LastSeen"].ToString() != "" && DsVmwareNetwork.Rows[j]["name"].ToString() == DsVmwareNetwork.Rows[j - 1]["name"].ToString() && DsVmwareNetwork.Rows[j]["ipaddress"].ToString() == DsVmwareNetwork.Rows[j - 1]["ipaddress"].ToString())
						{
							continue;
						}

						// The stripe uses j, the row's position in the whole table, not the count
						// of written rows, so skipped rows and rows of other types shift the
						// pattern. The icon comes from GetIcon for the row's own NetworkType.
						writer.Write("\n\t\t\t\t\t\t\t\t<tr " + ((j%2 == 0)? "class=\"ne\" " : "") + ">\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" ><img src=\"" + General.PathPrefix() + "images/" + vCenterNetworkTypeMethods.GetIcon((VCenterNetworkType) DsVmwareNetwork.Rows[j]["NetworkType"]) + "\" alt=\"\" width=\"16\" height=\"16\" /></td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["name"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["ipaddress"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["subnet"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["mac"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t\t\t");

						// The switch link appears only when both switchassetid and ipaddress are
						// non-empty; DBNull cells convert to "" and count as empty. The link opens
						// the switch's asset page, with the id also in rel for the popup class.
						if (DsVmwareNetwork.Rows[j]["switchassetid"].ToString() != "" && DsVmwareNetwork.Rows[j]["ipaddress"].ToString() != "")
						{
							writer.Write("\n\t\t\t\t\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/switch16.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n\t\t\t\t\t\t\t\t\t\t\t\t<a class=\"popup\" rel=\"" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["switchassetid"]) + "\" href=\"" + General.PathPrefix() + "asset.aspx?assetid=" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["switchassetid"]) + "\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["switchassetname"]) + "</a> \n\t\t\t\t\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/ethernet-connected.png\" height=\"12\" align=\"textbottom\" />\n\t\t\t\t\t\t\t\t\t\n\t\t\t\t\t\t\t\t\t\t\t\t");

							// When IfDescription is empty and Portname is set, the port is shown
							// as "port <Portname>". Otherwise it shows "ifIndex | IfDescription",
							// plus "(ifName)" or "(ifName - ifAlias)" when those are present.
							// Example: ifIndex 12, IfDescription "GigabitEthernet0/12", ifName
							// "Gi0/12", ifAlias "esx01" gives "12 | GigabitEthernet0/12 (Gi0/12 -
							// esx01)". If both IfDescription and Portname are empty, the else
							// branch writes the ifIndex followed by " | ".
							if (string.IsNullOrEmpty(DsVmwareNetwork.Rows[j]["IfDescription"].ToString()) && !string.IsNullOrEmpty(DsVmwareNetwork.Rows[j]["Portname"].ToString()))
							{
								writer.Write("\n\t\t\t\t\t\t\t\t\t\t\t\t\t\tport " + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["Portname"]) + "\n\t\t\t\t\t\t\t\t\t\t\t\t\t");
							}
							else
							{
								writer.Write(HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["ifIndex"]) + " | " + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["IfDescription"]) + " " + ((!string.IsNullOrEmpty(DsVmwareNetwork.Rows[j]["ifName"].ToString()))? "(" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["ifName"]) + ((!string.IsNullOrEmpty(DsVmwareNetwork.Rows[j]["ifAlias"].ToString()))? " - " + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["ifAlias"]) : "") + ")" : ""));
							}
						}

						// LastSeen and lastchanged are cast to DateTime only after their text
						// proved non-empty, so a DBNull cell leaves an empty span-less cell
						// instead of reaching the cast.
						writer.Write("\n\t\t\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["IPv6Addresses"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["Speed"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(DsVmwareNetwork.Rows[j]["Mtu"]) + "</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap;\">\n\t\t\t\t\t\t\t\t\t\t" + ((DsVmwareNetwork.Rows[j]["LastSeen"].ToString() != "")? "\n\t\t\t\t\t\t\t\t\t\t\t<span>" + ((DateTime) DsVmwareNetwork.Rows[j]["LastSeen"]).ToString(usr.DateTimeFormat) + "</span>\n\t\t\t\t\t\t\t\t\t\t" : "") + "\n\t\t\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t\t\t" + ((DsVmwareNetwork.Rows[j]["lastchanged"].ToString() != "")? "\n\t\t\t\t\t\t\t\t\t\t\t<span>" + ((DateTime) DsVmwareNetwork.Rows[j]["lastchanged"]).ToString(usr.DateTimeFormat) + "</span>\n\t\t\t\t\t\t\t\t\t\t" : "") + "\n\t\t\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n\t\t\t\t\t\t\t</tr>\n\t\t\t\t\t\t\t");
						// Counts only rows actually written, which sets the starting parity for
						// the guest table.
						i2++;
					}
				}

				// Closes this section's tables even when no row was written for the type.
				writer.Write("\n\t\t\t\t\t</table>\n\t\t\t\t</td>\n\t\t\t</tr>\n\t\t</table>\n        <br />\n    ");
			}
		}

		// The guest list needs at least one guest and Type 18 or 69; with any other Type nothing
		// is shown even if guests exist. The five tables after it use the same two-level gate.
		if (VmwareGuests.Count > 0)
		{
			if (Type == 18 || (Type == 69))
			{
				// Title and the thirteen header cells; the rows below write the same thirteen
				// cells in the same order.
				writer.Write("\n\t<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n\t\t<tr>\n\t\t\t<td width=\"50%\" valign=\"middle\" class=\"compmenu\"><strong><img src=\"" + General.PathPrefix() + "images/vmware.gif\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /></strong> <strong>VMware Guests</strong></td>\n\t\t</tr>\n\t\t<tr>\n\t\t\t<td valign=\"top\">\n\t\t\t\t<table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n\t\t\t\t\t<thead>\n\t\t\t\t\t\t<tr class=\"sml\">\n\t\t\t\t\t\t\t<td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">Name</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Memory</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Domain</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Full Name</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Tools Running Status</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Tools Version Status</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">CPU Count</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Power State</td>\n\t\t\t\t\t\t    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Last Seen</td>\n\t\t\t\t\t\t    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Last Tried</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Last Changed</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n\t\t\t\t\t\t</tr>\n\t\t\t\t\t</thead>\n\t\t \n\t\t\t\t\t");

				foreach (var guest in VmwareGuests)
				{
					// Guests whose Show is not 1 are left out and do not advance i2, so the
					// striping follows only the shown guests.
					if (guest.Show != 1) continue;
					// The status icon is chosen by exact, case-sensitive match on IsRunning:
					// "poweredOn" gives ok, "poweredOff" gives nok, and any other value gives
					// neutral with that value as the title.
					writer.Write("\n\t\t\t\t\t\t<tr " + ((i2%2 == 0)? "class=\"ne\" " : "") + ">\n\t\t\t\t\t\t\t<td width=\"20\" align=\"center\">\n\t\t\t\t\t\t\t\t"); switch (guest.IsRunning)
												{
													case "poweredOn": //Running
														writer.Write("\n                            <img src=\"" + General.PathPrefix() + "images/ok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Powered On\"/>\n\t\t\t\t\t\t\t\t\t\t\t");
				break;

													case "poweredOff": //Stopped
														writer.Write("\n                            <img src=\"" + General.PathPrefix() + "images/nok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Powered Off\"/>\n\t\t\t\t\t\t\t\t\t\t\t");
				break;

													default:
														// The title text is IsRunning lower-cased, passed
														// through Strings.UCaseFirst and then HTML-encoded.
														writer.Write("\n                            <img src=\"" + General.PathPrefix() + "images/neutral.png\" alt=\"\" width=\"10\" height=\"10\" title=\"" + HttpUtility.HtmlEncode(Strings.UCaseFirst(guest.IsRunning.ToLower())) + "\"/>\n\t\t\t\t\t\t\t\t\t\t\t");
				break;
												}

					// The name links to the guest's asset page. The domain cell holds a link to
					// the domain report only when the guest Icon is "os.png", otherwise it stays
					// empty. Memory gets an " MB" suffix; the tools status cells come from the
					// VmwareTools helpers applied to the stored values' string form. LastSeen and
					// LastTried are nullable and left blank when null, while LastChanged is always
					// formatted.
					writer.Write("\n\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/" + HttpUtility.HtmlEncode(guest.Icon) + "\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" />&nbsp;\n\t\t\t\t\t\t\t\t<a class=\"popup\" rel=\"" + HttpUtility.HtmlEncode(guest.AssetId) + "\" href=\"" + General.PathPrefix() + "asset.aspx?assetid=" + HttpUtility.HtmlEncode(guest.AssetId) + "\">" + HttpUtility.HtmlEncode(guest.Name) + "</a>\n\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.Memory) + " MB</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t" + ((guest.Icon == "os.png")? "\n\t\t\t\t\t\t\t\t\t<a href=\"" + General.PathPrefix() + "Report/report.aspx?det=Web50getdomain&amp;title=Computers in domain " + HttpUtility.UrlEncode(guest.Domain) + "&amp;@domain=" + HttpUtility.HtmlEncode(guest.Domain) + "\">" + HttpUtility.UrlEncode(guest.Domain) + "</a>\n\t\t\t\t\t\t\t\t" : "") + "\n\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.GuestFullName) + "</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + VmwareTools.ToolsRunningStatus(guest.ToolsRunningStatus.ToString()) + "</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + VmwareTools.ToolsVersionStatus(guest.ToolsVersionStatus.ToString()) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.CpuCount) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.IsRunning) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.LastSeen == null ? "" : guest.LastSeen.Value.ToString(usr.DateTimeFormat)) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.LastTried == null ? "" : guest.LastTried.Value.ToString(usr.DateTimeFormat)) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(guest.LastChanged.ToString(usr.DateTimeFormat)) + "</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n\t\t\t\t\t\t</tr>\n\t\t \n\t\t\t\t\t\t");
					// Advances the stripe only for guests that were written.
					i2++;
				}

				writer.Write("\n\t\t\t\t</table>\n\t\t\t</td>\n\t\t</tr>\n\t</table>\n\t<br />\t\n");
			}
		}

		// Datacenter list, behind the same "has items and Type 18 or 69" gate.
		if (VmwareDatacenters.Count > 0)
		{
			if (Type == 18 || (Type == 69))
			{
				writer.Write("\n\t<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n\t\t<tr>\n\t\t\t<td width=\"50%\" valign=\"middle\" class=\"compmenu\"><strong><img src=\"" + General.PathPrefix() + "images/XenServer_Pool16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /></strong> <strong>Datacenters</strong></td>\n\t\t</tr>\n\t\t<tr>\n\t\t\t<td valign=\"top\">\n\n\t\t\t\t<table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n\t\t\t\t\t<thead>\n\t\t\t\t\t\t<tr class=\"sml\">\n\t\t\t\t\t\t\t<td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">Name</td>\n\t\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n\t\t\t\t\t\t</tr>\n\t\t\t\t\t</thead>\n\t\t\t\t\t<tbody>\n\t\t\t\t\t\t");

				for (var i = 0; i < VmwareDatacenters.Count; i++)
				{
					// Striped by loop index, so the first row is shaded. The name links to the
					// report of ESXi hosts in that datacenter, passing DatacenterID as
					// @datacenterid and the URL-encoded name in the title.
					writer.Write("\n\t\t\t\t\t\t\t<tr " + ((i%2 == 0)? "class=\"ne\" " : "") + ">\n\t\t\t\t\t\t\t\t<td width=\"20\" align=\"center\"><img src=\"" + General.PathPrefix() + "images/XenServer_Host16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t\t<a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=" + HttpUtility.HtmlEncode(VmwareDatacenters[i].DatacenterID) + "&amp;title=ESXi%20hosts%20in%20datacenter:%20" + HttpUtility.UrlEncode(VmwareDatacenters[i].Name) + "\">" + HttpUtility.HtmlEncode(VmwareDatacenters[i].Name) + "</a>\n\t\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n\t\t\t\t\t\t\t</tr>\n\t\t\t\t\t\t");
				}

				writer.Write("\n\t\t\t\t\t</tbody>\n\t\t\t\t</table>\n\t\t\t</td>\n\t\t</tr>\n\t</table>\n\t<br />\n");
			}
		}

		// ESXi cluster list, same gate as above.
		if (VmwareHostClusters.Count > 0)
		{
			if (Type == 18 || (Type == 69))
			{
				writer.Write("\n\t<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n\t\t<tr>\n\t\t\t<td width=\"50%\" valign=\"middle\" class=\"compmenu\"><strong><img src=\"" + General.PathPrefix() + "images/clusters_red16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /></strong> <strong>ESXi clusters</strong></td>\n\t\t</tr>\n\t\t<tr>\n\t\t\t<td valign=\"top\">\n\n\t\t\t\t<table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n\t\t\t\t\t<thead>\n\t\t\t\t\t<tr class=\"sml\">\n\t\t\t\t\t\t<td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n\t\t\t\t\t\t<td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">Name</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">Datacenter</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Parent Folder</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Total CPU</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Total Memory</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">CPU Cores</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">CPU Threads</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Effective CPU</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Effective Memory</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\">Hosts</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Effective Hosts</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Virtual Machine Movements</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Default VM Behavior</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">DRS Enabled</td>\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">HA Enabled</td>\n\n\t\t\t\t\t\t<td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n\t\t\t\t\t</tr>\n\t\t\t\t\t</thead>\n\t\t\t\t\t<tbody>\n\t\t\t\t\t");
				for (var i = 0; i < VmwareHostClusters.Count; i++)
				{
					// OverallStatus "green", "red" and "yellow" map to ok, nok and failpending
					// icons with matching titles; any other value, null included, falls to the
					// neutral icon titled "Status is not being monitored".
					writer.Write("\n\t\t\t\t\t\t<tr " + ((i%2 == 0)? "class=\"ne\" " : "") + ">\n\t\t\t\t\t\t\t<td width=\"16\" align=\"center\">\n\t\t\t\t\t\t\t\t"); switch (VmwareHostClusters[i].OverallStatus)
													{
														case "green":
															writer.Write("\n\t\t\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/ok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"No issues\"/>\n\t\t\t\t\t\t\t\t\t\t");
				break;

														case "red":
															writer.Write("\n\t\t\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/nok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Problems detected\"/>\n\t\t\t\t\t\t\t\t\t\t");
				break;

														case "yellow":
															writer.Write("\n\t\t\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/failpending.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Problems imminent\"/>\n\t\t\t\t\t\t\t\t\t\t");
				break;

														default:
															writer.Write("\n\t\t\t\t\t\t\t\t\t\t<img src=\"" + General.PathPrefix() + "images/neutral.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Status is not being monitored\"/>\n\t\t\t\t\t\t\t\t\t\t");
				break;
													}

					// The name links to the report of hosts in the cluster by EsxiClusterID and
					// the datacenter cell to the datacenter report. TotalCpu and EffectiveCpu get
					// an " MHz" suffix; TotalMemory and EffectiveMemory go through
					// General.ConvertSizeToHumanReadableFormat from their string form. DrsEnabled
					// and HaEnabled are nullable: null leaves the cell empty, otherwise "yes" or
					// "no".
					writer.Write("\n\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t<td width=\"20\" align=\"center\"><img src=\"" + General.PathPrefix() + "images/cluster_red16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t<a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50clusteresxis&amp;@clusterid=" + HttpUtility.HtmlEncode(VmwareHostClusters[i].EsxiClusterID) + "&amp;title=ESXi%20hosts%20in%20cluster:%20" + HttpUtility.UrlEncode(VmwareHostClusters[i].Name) + "\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].Name) + "</a>\n\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">\n\t\t\t\t\t\t\t\t<a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=" + HttpUtility.HtmlEncode(VmwareHostClusters[i].DatacenterID) + "&amp;title=ESXi%20hosts%20in%20datacenter:%20" + HttpUtility.UrlEncode(VmwareHostClusters[i].DatacenterName) + "\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].DatacenterName) + "</a>\n\t\t\t\t\t\t\t</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].ParentFolder) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].TotalCpu) + " MHz</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(VmwareHostClusters[i].TotalMemory.ToString(), true)) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].NumCpuCores) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].NumCpuThreads) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].EffectiveCpu) + " MHz</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(VmwareHostClusters[i].EffectiveMemory.ToString(), true)) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].NumHosts) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].NumEffectiveHosts) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].NumVmotions) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].DefaultVmBehavior) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].DrsEnabled == null ? "" : ((VmwareHostClusters[i].DrsEnabled.Value) ? "yes" : "no")) + "</td>\n\t\t\t\t\t\t\t<td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHostClusters[i].HaEnabled == null ? "" : ((VmwareHostClusters[i].HaEnabled.Value) ? "yes" : "no")) + "</td>\n\t\t\t\t\t\t\t<td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n\t\t\t\t\t\t</tr>\n\t\t\t\t\t");
				}

				writer.Write("\n\t\t\t\t\t</tbody>\n\t\t\t\t</table>\n\t\t\t</td>\n\t\t</tr>\n    </table>\n\t<br />\n");
			}
		}

		// ESXi host list, same gate as above.
		if (VmwareHosts.Count > 0)
		{
			if (Type == 18 || (Type == 69))
			{
				writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\"><strong><img src=\"" + General.PathPrefix() + "images/vmwares16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /></strong> <strong>ESXi servers</strong></td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <thead>\n                    <tr class=\"sml\">\n                        <td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n                        <td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\">Datacenter</td>\n                        <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">ESXi Cluster</td>\n                        <td valign=\"middle\" class=\"tblcell\">Memory</td>\n                        <td valign=\"middle\" class=\"tblcell\">Domain</td>\n                        <td valign=\"middle\" class=\"tblcell\">Version</td>\n                        <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">CPU Cores</td>\n                        <td valign=\"middle\" class=\"tblcell\">Guests</td>\n                        <td valign=\"middle\" class=\"tblcell\">Last Seen</td>\n                        <td valign=\"middle\" class=\"tblcell\">Last Tried</td>\n                        <td valign=\"middle\" class=\"tblcell\">Last Changed</td>\n                        <td valign=\"middle\" class=\"tblcell\">Connection State</td>\n                        <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                    </tr>\n                    </thead>\n                    <tbody>\n                    ");
				for (var i = 0; i < VmwareHosts.Count; i++)
				{
					// PowerState uses the same mapping as the guest table; the default title is
					// PowerState passed to Strings.UCaseFirst without lower-casing first, unlike
					// the guest table.
					writer.Write("\n                        <tr " + ((i%2 == 0)? "class=\"ne\" " : "") + ">\n                            <td width=\"16\" align=\"center\">\n                                "); switch (VmwareHosts[i].PowerState)
															{
																case "poweredOn": 
																	writer.Write("\n                                        <img src=\"" + General.PathPrefix() + "images/ok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Powered On\"/>\n                                        ");
				break;

																case "poweredOff": 
																	writer.Write("\n                                        <img src=\"" + General.PathPrefix() + "images/nok.png\" alt=\"\" width=\"10\" height=\"10\" title=\"Powered Off\"/>\n                                        ");
				break;

																default:
																	writer.Write("\n                                        <img src=\"" + General.PathPrefix() + "images/neutral.png\" alt=\"\" width=\"10\" height=\"10\" title=\"" + HttpUtility.HtmlEncode(Strings.UCaseFirst(VmwareHosts[i].PowerState)) + "\"/>\n                                        ");
				break;
															}

					// The hostname links to the host's asset page, and the datacenter and cluster
					// cells link to their host reports by id. MemorySize goes through the size
					// converter; Lastseen, Lasttried and Lastchanged are formatted directly with
					// the user's format; ConnectionState is lower-cased and then passed to
					// UCaseFirst.
					writer.Write("\n                            </td>\n                            <td width=\"20\" align=\"center\"><img src=\"" + General.PathPrefix() + "images/" + VmwareHosts[i].Icon + "\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">\n                                <a href=\"" + General.PathPrefix() + "asset.aspx?AssetID=" + HttpUtility.HtmlEncode(VmwareHosts[i].AssetId) + "\" rel=\"" + HttpUtility.HtmlEncode(VmwareHosts[i].AssetId) + "\" class=\"popup\">" + HttpUtility.HtmlEncode(VmwareHosts[i].Hostname) + "</a>\n                            </td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">\n                                <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=" + HttpUtility.HtmlEncode(VmwareHosts[i].DatacenterId) + "&amp;title=ESXi%20hosts%20in%20datacenter:%20" + HttpUtility.UrlEncode(VmwareHosts[i].DatacenterName) + "\">" + HttpUtility.HtmlEncode(VmwareHosts[i].DatacenterName) + "</a>\n                            </td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">\n                                <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50clusteresxis&amp;@clusterid=" + HttpUtility.HtmlEncode(VmwareHosts[i].EsxiClusterId) + "&amp;title=ESXi%20hosts%20in%20cluster:%20" + HttpUtility.UrlEncode(VmwareHosts[i].EsxiClusterName) + "\">" + HttpUtility.HtmlEncode(VmwareHosts[i].EsxiClusterName) + "</a>\n                            </td>\n                            <td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(VmwareHosts[i].MemorySize.ToString(), true)) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].DomainName) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].Version) + "</td>\n                            <td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].NumCpuCores) + "</td>\n                            <td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].NumGuests) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].Lastseen.ToString(usr.DateTimeFormat)) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].Lasttried.ToString(usr.DateTimeFormat)) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(VmwareHosts[i].Lastchanged.ToString(usr.DateTimeFormat)) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(Strings.UCaseFirst(VmwareHosts[i].ConnectionState.ToLower())) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                        </tr>\n                    ");
				}

				writer.Write("\n                    </tbody>\n                </table>\n            </td>\n        </tr>\n    </table>\n    <br />\n");
			}
		}

		// Datastore cluster list, same gate as above.
		if (VmwareDatastoreClusters.Count > 0)
		{
			if (Type == 18 || (Type == 69))
			{
				writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\"><strong><img src=\"" + General.PathPrefix() + "images/clusters16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /></strong> <strong>Datastore clusters</strong></td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <thead>\n                    <tr class=\"sml\">\n                        <td width=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\">Datacenter</td>\n                        <td valign=\"middle\" class=\"tblcell\">Capacity</td>\n                        <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Free space</td>\n                        <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                    </tr>\n                    </thead>\n                    <tbody>\n                    ");

				for (var i = 0; i < VmwareDatastoreClusters.Count; i++)
				{
					// The name links to the report of datastores in that cluster by
					// DatastoreClusterID. Capacity and FreeSpace are shown through the size
					// converter, the datacenter cell links to the datacenter report.
					writer.Write("\n                        <tr " + ((i%2 == 0)? "class=\"ne\" " : "") + ">\n                            <td width=\"20\" align=\"center\"><img src=\"" + General.PathPrefix() + "images/cluster16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">\n                                <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datastoreclusterdatastores&amp;@datastoreclusterid=" + HttpUtility.HtmlEncode(VmwareDatastoreClusters[i].DatastoreClusterID) + "&amp;title=Datastores%20in%20datastore%20cluster:%20" + HttpUtility.UrlEncode(VmwareDatastoreClusters[i].Name) + "\">" + HttpUtility.HtmlEncode(VmwareDatastoreClusters[i].Name) + "</a>\n                            </td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">\n                                <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=" + HttpUtility.HtmlEncode(VmwareDatastoreClusters[i].DatacenterID) + "&amp;title=ESXi%20hosts%20in%20datacenter:%20" + HttpUtility.UrlEncode(VmwareDatastoreClusters[i].DatacenterName) + "\">" + HttpUtility.HtmlEncode(VmwareDatastoreClusters[i].DatacenterName) + "</a>\n                            </td>\n                            <td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(VmwareDatastoreClusters[i].Capacity.ToString(), true)) + "</td>\n                            <td align=\"right\" class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(VmwareDatastoreClusters[i].FreeSpace.ToString(), true)) + "</td>\n                            <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                        </tr>\n                    ");
				}

				writer.Write("\n                    </tbody>\n                </table>\n            </td>\n        </tr>\n    </table>\n\t<br />\n");
			}
		}

		// Datastore list, same gate as above.
		if (VmwareDatastores.Count > 0)
		{
			if (Type == 18 || (Type == 69))
			{
				writer.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n    <tr>\n        <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap;\"><strong><img src=\"" + General.PathPrefix() + "images/diskpartition.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /> Datastores</strong></td>\n    </tr>\n    <tr>\n        <td valign=\"top\">\n            <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                <tr class=\"sml\">\n                    <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Url</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Datacenter</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Datastore Cluster</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Shared With</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Space</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Free</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Type</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Uncommitted</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Accessible</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Multiple Host Access</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Maintenance Mode</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Max Physical Rdm File Size</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Max Virtual Rdm File Size</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Max File Size</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Max Virtual Disk Capacity</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Max Memory File Size</td>\n                    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Timestamp</td>\n                    <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                </tr>\n                  \n                ");
				// Reset so the first datastore row is shaded no matter what the earlier sections
				// left in i2.
				i2 = 0;
				foreach (var dStore in VmwareDatastores)
				{
					writer.Write("\n                 \n                <tr " + ((i2%2 == 0)? "class=\"ne\" " : "") + ">\n                    <td class=\"lef\"><img src=\"" + General.PathPrefix() + "images/CitrixStorage16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(dStore.Name) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(dStore.Url) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">\n                        <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=" + HttpUtility.HtmlEncode(dStore.DatacenterId) + "&amp;title=ESXi%20hosts%20in%20datacenter:%20" + HttpUtility.UrlEncode(dStore.DatacenterName) + "\">" + HttpUtility.HtmlEncode(dStore.DatacenterName) + "</a>\n                    </td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">\n                        <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datastoreclusterdatastores&amp;@datastoreclusterid=" + HttpUtility.HtmlEncode(dStore.DatastoreClusterId) + "&amp;title=Datastores%20in%20datastore%20cluster:%20" + HttpUtility.UrlEncode(dStore.DatastoreClusterName) + "\">" + HttpUtility.HtmlEncode(dStore.DatastoreClusterName) + "</a>\n                    </td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"left\">\n                        ");
					// count and the 1-based i1 together identify the last shared asset in the loop
					// below.
					var count = dStore.SharedDatastoresAssetInfo.Count;
					var i1 = 1;
					foreach (var sDs in dStore.SharedDatastoresAssetInfo)
					{
						// The last entry gets no bottom margin and the others 2px; with count 3
						// the margins are 2, 2, 0.
						var margin = (count - i1) == 0 ? 0 : 2;
						// Each entry's Key is the asset id used for the link and popup, and its
						// Value is the text shown.
						writer.Write("\n                            <div style=\"margin-bottom: " + HttpUtility.HtmlEncode(margin) + "px;\">\n                                <a class=\"popup\" rel=\"" + HttpUtility.HtmlEncode(sDs.Key) + "\" href=\"" + General.PathPrefix() + "asset.aspx?AssetID=" + HttpUtility.HtmlEncode(sDs.Key) + "\">" + HttpUtility.HtmlEncode(sDs.Value) + "</a>\n                            </div>\n                        ");
						i1++;
					}

					// Uncommitted and MaxVirtualDiskCapacity are nullable: exactly 0 gives "0 GB",
					// otherwise the value's string form (empty for null) goes to the size
					// converter. The four other size limits show "0 GB" when zero and a converted
					// size otherwise. MultipleHostAccess null or false gives "no"; Timestamp null
					// leaves the cell blank.
					writer.Write("\n                    </td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(dStore.TotalSpace.ToString(), true)) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(General.ConvertSizeToHumanReadableFormat(dStore.FreeSpace.ToString(), true)) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(dStore.Type) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(((dStore.Uncommitted != null && dStore.Uncommitted == 0) ? "0 GB" : General.ConvertSizeToHumanReadableFormat(dStore.Uncommitted.ToString(), true))) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode((dStore.Accessible) ? "yes" : "no") + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(((dStore.MultipleHostAccess == null || (bool) dStore.MultipleHostAccess == false) ? "no" : "yes")) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode(dStore.MaintenanceMode) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(((dStore.MaxPhysicalRdmFileSize != 0)? General.ConvertSizeToHumanReadableFormat(dStore.MaxPhysicalRdmFileSize.ToString(), true) : "0 GB")) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(((dStore.MaxVirtualRdmFileSize != 0)? General.ConvertSizeToHumanReadableFormat(dStore.MaxVirtualRdmFileSize.ToString(), true) : "0 GB")) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(((dStore.MaxFileSize != 0)? General.ConvertSizeToHumanReadableFormat(dStore.MaxFileSize.ToString(), true) : "0 GB")) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(((dStore.MaxVirtualDiskCapacity != null && dStore.MaxVirtualDiskCapacity == 0) ? "0 GB" : General.ConvertSizeToHumanReadableFormat(dStore.MaxVirtualDiskCapacity.ToString(), true))) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\" align=\"right\">" + HttpUtility.HtmlEncode(((dStore.MaxMemoryFileSize != 0)? General.ConvertSizeToHumanReadableFormat(dStore.MaxMemoryFileSize.ToString(), true) : "0 GB")) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">" + HttpUtility.HtmlEncode((dStore.Timestamp == null) ? "" : ((DateTime) dStore.Timestamp).ToString(usr.DateTimeFormat)) + "</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                </tr>\n                 \n                ");
					// Advances the stripe once per datastore, since every datastore is written.
					i2++;
				}

				writer.Write("\n            </table>\n        </td>\n    </tr>\n  </table>\n  <br />\n");
			}
		}

		// The wrapper div with id vmwareSummaryTemp and its table are always written, even when no
		// summary row follows.
		writer.Write("\n\n<div id=\"vmwareSummaryTemp\">\n    <table width=\"100%\" border=\"0\" cellpadding=\"3\" cellspacing=\"1\" style=\"border-collapse: collapse\">\n        ");
		// The summary header row is written once when at least one of the four summary objects is
		// present, and then is shared by all rows below.
		if(VmwareDataCenter != null || VmwareHostCluster != null || VmwareProductInfo != null || VmwareHost != null)
		{
			writer.Write(AssetPageActions.MakeSummaryHeaderRow("VMware", false, 2, "", "", "", ""));
			writer.Write("\n        ");
		}

		// Datacenter row linking to the same datacenter report used in the tables above.
		if (VmwareDataCenter != null)
		{
			writer.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\"><strong>Datacenter:</strong>&nbsp;</td>\n            <td align=\"left\">\n                    <img src=\"" + General.PathPrefix() + "images/XenServer_Host16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" />\n                    <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50datacenteresxis&amp;@datacenterid=" + HttpUtility.HtmlEncode(VmwareDataCenter.DatacenterID) + "&amp;title=ESXi%20hosts%20in%20datacenter:%20" + HttpUtility.UrlEncode(VmwareDataCenter.Name) + "\">" + HttpUtility.HtmlEncode(VmwareDataCenter.Name) + "</a>\n            </td>\n        </tr>\n        ");
		}

		// ESXi cluster row linking to the cluster's host report by EsxiClusterID.
		if (VmwareHostCluster != null)
		{
			writer.Write("\n        <tr>\n            <td width=\"90\" align=\"right\" valign=\"top\"><strong>ESXi cluster:</strong>&nbsp;</td>\n            <td align=\"left\">\n                    <img src=\"" + General.PathPrefix() + "images/cluster_red16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n                    <a href=\"" + General.PathPrefix() + "Report/report.aspx?det=web50clusteresxis&amp;@clusterid=" + HttpUtility.HtmlEncode(VmwareHostCluster.EsxiClusterID) + "&amp;title=ESXi%20hosts%20in%20cluster:%20" + HttpUtility.UrlEncode(VmwareHostCluster.Name) + "\">" + HttpUtility.HtmlEncode(VmwareHostCluster.Name) + "</a>           \n                </td>\n            </tr>\n        ");
		}

		// Each product info field gets its own summary row only when it is non-empty, so null and
		// empty fields are skipped; rows appear in this fixed order.
		if (VmwareProductInfo != null)
		{
			if (!string.IsNullOrEmpty(VmwareProductInfo.Version))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Version", Data = VmwareProductInfo.Version, Icon = @"disc-blue.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.Build))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Build", Data = VmwareProductInfo.Build, Icon = @"building-old.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.FullName))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Full name", Data = VmwareProductInfo.FullName, Icon = @"pencil.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.Vendor))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Vendor", Data = VmwareProductInfo.Vendor, Icon = @"vendor.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.LicenseProductName))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "License product name", Data = VmwareProductInfo.LicenseProductName, Icon = @"key.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.LicenseProductVersion))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "License product version", Data = VmwareProductInfo.LicenseProductVersion, Icon = @"key.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.ApiType))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "API type", Data = VmwareProductInfo.ApiType, Icon = @"gear.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.ApiVersion))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "API version", Data = VmwareProductInfo.ApiVersion, Icon = @"gear.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.LocaleBuild))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Locale build", Data = VmwareProductInfo.LocaleBuild, Icon = @"anchor.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.LocaleVersion))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Locale version", Data = VmwareProductInfo.LocaleVersion, Icon = @"anchor.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.OsType))
			{
				// The icon is picked by a case-insensitive "linux" substring test: OsType
				// "linux-x64" gives linux16.png, while "vmnix-x86" gives anchor.png.
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "OS type", Data = VmwareProductInfo.OsType, Icon = (VmwareProductInfo.OsType.ToLower().Contains("linux") ? @"linux16.png" : @"anchor.png") }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareProductInfo.ProductLineId))
			{
				// Same "linux" substring rule for ProductLineId.
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Product line", Data = VmwareProductInfo.ProductLineId, Icon = (VmwareProductInfo.ProductLineId.ToLower().Contains("linux") ? @"linux16.png" : @"anchor.png") }) + "\n            ");
			}
		}

		// Host rows follow the product info rows; when both objects are present, two "Version"
		// rows are written.
		if (VmwareHost != null)
		{
			if (!string.IsNullOrEmpty(VmwareHost.Version))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Version", Data = VmwareHost.Version, Icon = @"vmware16.png" }) + "\n            ");
			}

			if (!string.IsNullOrEmpty(VmwareHost.BiosVersion))
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "BIOS", Data = VmwareHost.BiosVersion, Icon = @"bios.png" }) + "\n            ");
			}

			// BiosDate uses the user's DateFormat rather than DateTimeFormat, so only the date is
			// shown; a null BiosDate writes no row.
			if (VmwareHost.BiosDate != null)
			{
				writer.Write(AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "BIOS date", Data = VmwareHost.BiosDate.Value.ToString(usr.DateFormat), Icon = @"bios.png" }) + "\n            ");
			}
		}

		// Closes the table and div opened before the summary rows.
		writer.Write("\n    </table>\n</div>\n");
	}
}
