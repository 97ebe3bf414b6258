using System;
using System.Data;
using System.Web;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/configuration/Api/ApiActions.aspx: the add and edit dialogs of the helpdesk API keys page (part 005) on
/// tblapikeys. Opened (GET) it gives the dialog's form; the dialog posts the form back here and reads JSON
/// {Error, Emsg, AddedRows}. The keys page deletes through HelpdeskSetupActions.aspx?action=deleteapikey.</summary>
public class configuration_Api_ApiActions : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The same configuration permission as the other configuration actions (TicketTransferActions).
        LS.User.Current().CheckRoleRedirect(Permission.ConfigurationPage);
        switch (Request["action"])
        {
            case "addapikey":
                if (Request.HttpMethod == "POST") Add();
                else WriteForm("addapikeyfrm", "", Guid.NewGuid().ToString());
                break;
            case "editapikey":
                DataRow stored = DB.GetFirstDataRow("SELECT keyid, description, [key] FROM tblapikeys WHERE keyid = @id", DB.NewDBParameter("@id", int.Parse(Request["id"])));
                if (Request.HttpMethod == "POST") Edit(stored);
                else WriteForm("editapikeyfrm", stored["description"].ToString(), stored["key"].ToString());
                break;
        }
    }

    private void WriteForm(string id, string description, string key)
    {
        Response.Write("<form id=\"" + id + "\" method=\"post\">\n<table cellpadding=\"2\">\n" +
            "<tr><td>Key name:</td><td><input type=\"text\" id=\"description\" name=\"description\" class=\"required\" style=\"width: 300px;\" value=\"" + HttpUtility.HtmlAttributeEncode(description) + "\"/></td></tr>\n" +
            "<tr><td>Key:</td><td><input type=\"text\" id=\"key\" name=\"key\" class=\"required\" style=\"width: 300px;\" value=\"" + HttpUtility.HtmlAttributeEncode(key) + "\"/></td></tr>\n" +
            "</table>\n</form>\n");
    }

    /// <summary>A new key; its row for the keys table, one value a column (empty: the table's template row keeps its cell).</summary>
    private void Add()
    {
        string description = (Request.Form["description"] ?? "").Trim(), key = (Request.Form["key"] ?? "").Trim();
        if (description == "" || key == "")
        {
            WriteJson(true, "A key name and a key are required.", new object[0]);
            return;
        }
        object keyid = DB.ExecuteScalar("INSERT INTO tblapikeys (description, [key]) VALUES (@description, @key); SELECT scope_identity()",
            DB.NewDBParameter("@description", description), DB.NewDBParameter("@key", key));
        WriteJson(false, "", new[] { new object[] { "", HttpUtility.HtmlEncode(description), HttpUtility.HtmlEncode(key), Convert.ToInt32(keyid), "", "" } });
    }

    /// <summary>Saves the key's name and key. The page reads AddedRows[0] (name, key) before it looks at Error, so a
    /// refusal gives the stored values.</summary>
    private void Edit(DataRow stored)
    {
        string description = (Request.Form["description"] ?? "").Trim(), key = (Request.Form["key"] ?? "").Trim();
        if (description == "" || key == "")
        {
            WriteJson(true, "A key name and a key are required.", new[] { new object[] { stored["description"], stored["key"] } });
            return;
        }
        DB.ExecuteSQL("UPDATE tblapikeys SET description = @description, [key] = @key WHERE keyid = @id",
            DB.NewDBParameter("@description", description), DB.NewDBParameter("@key", key), DB.NewDBParameter("@id", stored["keyid"]));
        WriteJson(false, "", new[] { new object[] { description, key } });
    }

    private void WriteJson(bool error, string message, object rows)
    {
        Response.Write(JsonConvert.SerializeObject(new { Error = error, Emsg = message, AddedRows = rows }));
    }
}
