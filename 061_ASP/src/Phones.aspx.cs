/*
 * Loads one on-premises directory user's phone data for display: a stored procedure returns cached
 * rows, and the user record and filtered phone properties are loaded next to it. If
 * General.GetFreshData decides the rows need refreshing, a connector scan runs, and on success all
 * three are read again. The lookup lists are filled at the end of Page_Load. MakeCallTo turns one
 * number into an HTML-encoded call link.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.WebControls;
using LS;
using LS.Enums;
using LS.Extensions;
using LS.Models.ActiveDirectory;

// ReSharper disable once CheckNamespace
public partial class User_Tabs_OnPremisesAd_Phones : System.Web.UI.Page
{
    /// <summary>
    /// Protected fields are visible to the page's markup class; they stay null if Page_Load returns
    /// early or a load fails.
    /// </summary>
    protected DataTable UserPhoneData;
    protected OnPremisesAdUser AdUser;
    protected List<AdProperty> PhoneList;
    protected List<Tuple<String, AdPropertyType>> PhoneTypes;
    protected List<AdPropertyType> CallToType;
    
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without all three keys the page renders with every field unset.
        if (Request.QueryString["parentitemid"] == null || Request.QueryString["itemid"] == null || Request.QueryString["categoryid"] == null) return;
        var userId = Convert.ToInt32(Request.QueryString["parentitemid"]);
        var scanTargetId = Convert.ToInt32(Request.QueryString["itemid"]);
        // This key is not checked above; Convert.ToInt32 turns a missing value into 0.
        var onpremisesuserId = Convert.ToInt32(Request.QueryString["OnPremisesUserID"]);

        // **************************
        // Database caching
        // **************************	
        var storedProcedure = Base.SqlConnPathAsp + "stp_OnPremisesAdUserData";
        // Names and values are matched by position, so both arrays must keep the same order.
        string[] prmNames = { "@ParentId", "@ScanTargetID", "@DataType", "@OnPremisesUserID"};
        object[] prmValues = { userId, scanTargetId, Enums.OnPremisesAdUserDataType.Phone, onpremisesuserId }; 

        // Only a failure of the stored procedure reaches the outer catch; failures of the two
        // inner loads are logged, and the page continues with AdUser or PhoneList null.
        try
        {
            UserPhoneData = General.SelectStoredProcWithParams(storedProcedure, prmNames, prmValues);
            try
            {
                AdUser = OnPremisesAdUser.GetOnPremisesAdUserById(onpremisesuserId);
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogException(ex);
            }
            try
            {
                // Keeps only properties with TypeId 14, 21 or 23 and a non-empty value.
                PhoneList = AdProperty.LoadAdPropertiesByUserId(onpremisesuserId)
                    .Where(x => x.TypeId == 14 || x.TypeId == 21 || x.TypeId == 23)
                    .Where(x => !string.IsNullOrEmpty(x.Value)).ToList();
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogException(ex);
            }
        }
        catch (Exception)
        {
            // Passing false does not end the response, so the return is what stops the rest of
            // Page_Load.
            Response.Redirect(Base.SettingspathAsp + "sqlerror.aspx", false);
            return;
        }

        // **************************
        // Connector
        // **************************
        if (General.GetFreshData(UserPhoneData, 3))
        {
            // If the scan returns false, the rows from the first query stay in use.
            if (OnPremisesAdHelper.AduserDataScan(scanTargetId, (int)Enums.OnPremisesAdUserDataType.Phone, onpremisesuserId))
            {
                // **************************
                // Database caching - Read fresh from DB after connector run
                // **************************
                UserPhoneData = new DataTable();
                // Reuses the same parameter arrays, so the same row set is read again after the
                // scan.
                UserPhoneData = General.SelectStoredProcWithParams(storedProcedure, prmNames, prmValues);

                try
                {
                    AdUser = OnPremisesAdUser.GetOnPremisesAdUserById(onpremisesuserId);
                }
                catch (Exception ex)
                {
                    ExceptionLogger.LogException(ex);
                }
                try
                {
                    PhoneList = AdProperty.LoadAdPropertiesByUserId(onpremisesuserId)
                        .Where(x => x.TypeId == 14 || x.TypeId == 21 || x.TypeId == 23)
                        .Where(x => !string.IsNullOrEmpty(x.Value)).ToList();
                }
                catch (Exception ex)
                {
                    ExceptionLogger.LogException(ex);
                }
            }
        }

        // Built on every path that gets past the query-string check, including when a scan failed.
        PhoneTypes = new List<Tuple<string, AdPropertyType>> {
            new Tuple<string, AdPropertyType>("TelephoneNumber", AdPropertyType.Phone),
            new Tuple<string, AdPropertyType>("Mobile", AdPropertyType.MobilePhone),
            new Tuple<string, AdPropertyType>("HomePhone", AdPropertyType.HomePhone),
        };
        CallToType = new List<AdPropertyType> {
            AdPropertyType.Phone,
            AdPropertyType.MobilePhone,
            AdPropertyType.HomePhone,
        };

    }
    /// <summary>
    /// Trace: "tel:555" keeps its href and shows "555"; "callto:555" gives the same shape through
    /// the last return; a bare "555" gets "callto:" added to its href.
    /// </summary>
    protected string MakeCallTo(string text)
    {
        var fromElement = Enums.SkypeTargetType.Unknown;
        
        // ReSharper disable once SpecifyStringComparison
        if (text.ToLower().StartsWith("callto:")) fromElement = Enums.SkypeTargetType.CallTo;
        // ReSharper disable once SpecifyStringComparison
        if (text.ToLower().StartsWith("tel:")) return $@"<a href=""{System.Web.HttpUtility.HtmlAttributeEncode(text)}"">{System.Web.HttpUtility.HtmlEncode(text.Replace("tel:", "").Replace("callto:", ""))}</a>";

        // Reached for any text that starts with neither prefix.
        if (fromElement != Enums.SkypeTargetType.CallTo) return $@"<a href=""callto:{System.Web.HttpUtility.HtmlAttributeEncode(text)}"">{System.Web.HttpUtility.HtmlEncode(text)}</a>";

        return $@"<a href=""{System.Web.HttpUtility.HtmlAttributeEncode(text)}"">{System.Web.HttpUtility.HtmlEncode(text.Replace("tel:", "").Replace("callto:", ""))}</a>";
    }
}
