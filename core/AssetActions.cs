using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>Code-behind of ~/AssetActions.aspx. A request with ?action=X renders the dialog X (the page class writes it);
/// the dialog's form is posted back to the same address (a save, told by its fields: SaveFields), and the asset list,
/// the asset comments and the dialogs' own scripts post or get the data actions (getallassets, getassets, the user
/// lists, remove, rescans, wol ...). Those are answered here, before the page renders, in the form that each caller
/// parses; the selected assets arrive as a JSON list of asset ids under the name of the dialog's submit button
/// (AddToGroup, ChangeField(s), AddRelation(s), Ok) or as AssetIDS.</summary>
public partial class AssetActions : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected HtmlForm frmAddComment;
    protected HtmlForm adddocfrm;
    protected HtmlForm addtogroupfrm;
    protected HtmlForm Form1;
    protected HtmlForm getqrcodes;
    protected HtmlForm Form2;
    protected HtmlForm getqrcodessingle;
    protected HtmlForm frmAssetfieldschange;
    protected HtmlForm Form3;
    protected HtmlForm selectuserfrm;
    protected HtmlForm frmAddRelation;
    protected HtmlForm frmUploadImg;
    protected HtmlForm frmaddtolocation;
    protected HtmlForm masseditinfoform;
    protected FileUpload fileup;
    protected FileUpload FileText;
    protected TextBox txtdocname;
    protected Button btnOK;
    protected Button btnOKimg;
    protected HtmlInputHidden addingassets;

    /// <summary>The comment that the editcomment dialog edits.</summary>
    protected string comment;
    /// <summary>The fields that the mass edit dialog offers: Customname (the column), Displayname, Info, Type (a FieldType
    /// number, or "state") and Values (a custom field's choices, comma separated).</summary>
    protected DataTable CustomFieldValues;

    /// <summary>The session keys under which the QR code dialogs and the export leave the selected assets for
    /// QRCodes.aspx and Export.aspx.</summary>
    public const string QRCodeAssetsKey = "qrcodeassets";
    public const string QRCodeHostnameKey = "qrcodehostname";
    public const string ExportAssetsKey = "exportassets";

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        string action = Request["action"];
        string saveField;
        bool save = Request.HttpMethod == "POST" && (!SaveFields.TryGetValue(action ?? "", out saveField) || Request.Form[saveField] != null);
        if (Answer((save ? PostAction(action) : null) ?? GetAction(action))) return;

        switch (action)
        {
            case "editcomment":
                comment = Convert.ToString(DB.ExecuteScalar("SELECT Comment FROM tblAssetComments WHERE CommentID = @id",
                    DB.NewDBParameter("@id", Request["commentId"])));
                break;
            case "assetfieldschange":
                CustomFieldValues = MassEditFields();
                break;
        }
    }

    /// <summary>The dialogs that the page both renders and saves, with the field that only their save posts: the client
    /// library loads a picker dialog (StandardAppendDialog) by a POST too, which renders the dialog.</summary>
    static readonly Dictionary<string, string> SaveFields = new Dictionary<string, string>
    {
        { "selectasset", "addingassets" }, { "selectuser", "selectedType" }, { "labeldocs", "LabelDocSelect" }, { "addtogroup", "AddToGroup" },
        { "assetfieldschange", "ChangeField(s)" }, { "addrelation", "AddRelation(s)" }, { "qrcodes", "Ok" }, { "qrcodesingle", "Ok" },
        { "addtolocation", "locationSelect" }, { "imgupload", "__RequestVerificationToken" }, { "addcomment", "txtcomment" },
        { "editcomment", "txtcomment" }, { "masseditinfo", "seenit" },
    };

    /// <summary>Writes the answer (a string as it is, anything else as JSON) and ends the request; false when the action
    /// has no answer here, so that the page renders its dialog.</summary>
    bool Answer(object answer)
    {
        if (answer == null) return false;
        Response.Clear();
        Response.Write(answer as string ?? JsonConvert.SerializeObject(answer));
        Response.End();
        return true;
    }

    object GetAction(string action)
    {
        switch (action)
        {
            case "getallassets":
                LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
                return AllAssets();
            case "aboveassetlimit":
                License license = (License)LS.Controllers.CacheController.GetFromCache(CacheItem.License);
                return new { Error = !license.IsAssetScanningAllowed(AssetCount()), Emsg = "" };
            case "checkcdrscanninginprogress":
                return new { Error = false, ReturnValue = ConfigFlag("CdrScanningInProgress") ? "1" : "0" };
            case "checkCdrHasInternetAccess":
                return new { Error = false, ReturnValue = ConfigFlag("CdrHasInternetAccess") ? "1" : "0" };
        }
        return null;
    }

    object PostAction(string action)
    {
        switch (action)
        {
            case "getassets":
                LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
                return SelectableAssets();
            case "showusers":
                return AdUsers();
            case "getous":
                return Ous();
            case "getadgroups":
                return AdGroups();
            case "getlocalusers":
                return LocalUsers();
            case "getazureadusers":
                return AzureAdUsers();
            case "selectasset":
                return SelectedAssets();
            case "selectuser":
                return SelectedUser();
            case "labeldocs":
                return Request.Form["LabelDocSelect"] ?? "";
            case "qrcodes":
            case "qrcodesingle":
                return QRCodeOptions(action == "qrcodesingle");
            case "setassetsexport":
                Session[ExportAssetsKey] = AssetIds(Request.Form["AssetIDS"]);
                return new { Error = false, Emsg = "" };
            case "addcomment":
            case "editcomment":
            case "delcomment":
                if (!LS.User.Current().IsInRole(Permission.EditComments)) return Refusal();
                return SaveComment(action);
        }
        if (!LS.User.Current().IsInRole(Permission.ModifyAsset) && (action == "addtogroup" || action == "assetfieldschange" ||
            action == "testfieldschange" || action == "editcustomfield" || action == "addrelation" || action == "remove" || action == "addtolocation" ||
            action == "imgupload"))
            return Refusal();
        switch (action)
        {
            case "addtogroup":
                return AddToGroups();
            case "testfieldschange":
                return TestFieldsChange();
            case "assetfieldschange":
                return ChangeFields();
            case "editcustomfield":
                return EditField();
            case "addrelation":
                return AddRelations();
            case "addtolocation":
                return AddToLocation();
            case "imgupload":
                return UploadPicture();
            case "remove":
                return RemoveAssets();
            case "rescans":
                if (!LS.User.Current().IsInRole(Permission.Scan)) return Refusal();
                return Rescan();
            case "wol":
                if (!LS.User.Current().IsInRole(Permission.ManageConsole)) return Refusal();
                return WakeOnLan();
            case "masseditinfo":
                if (Request.Form["seenit"] == "on")
                    DB.ExecuteSQL("INSERT INTO tsysprofilevalues (username, propertyname, propertyvalue) SELECT @user, @name, '1' WHERE NOT EXISTS " +
                        "(SELECT 1 FROM tsysprofilevalues WHERE username = @user AND propertyname = @name)",
                        DB.NewDBParameter("@user", Context.User.Identity.Name), DB.NewDBParameter("@name", LS.Models.Assets.AssetListViewModel.MassEditInfoSeen));
                return new { Error = false, Emsg = "" };
        }
        return null;
    }

    static object Refusal()
    {
        return new { Error = true, Emsg = "You do not have the permission to do this." };
    }

    /// <summary>The asset ids of a posted JSON list (["12","15"]), or of the keys of a posted object ({"12": name}, as the
    /// export sends them).</summary>
    protected static List<int> AssetIds(string json)
    {
        if (string.IsNullOrWhiteSpace(json)) return new List<int>();
        if (json.TrimStart().StartsWith("{"))
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(json).Keys.Select(int.Parse).ToList();
        return JsonConvert.DeserializeObject<List<string>>(json).Select(int.Parse).ToList();
    }

    static int AssetCount()
    {
        return Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssets"));
    }

    static bool ConfigFlag(string column)
    {
        object value = DB.ExecuteScalar("SELECT " + column + " FROM tsysconfig WHERE Config = @config", DB.NewDBParameter("@config", "LSW"));
        return value != null && value != DBNull.Value && Convert.ToBoolean(value);
    }

    object SaveComment(string action)
    {
        string text = Request.Form["txtcomment"];
        string addedBy = LS.User.Current().UserName;
        int id;
        if (action == "delcomment")
        {
            DB.ExecuteSQL("DELETE FROM tblAssetComments WHERE CommentID = @id", DB.NewDBParameter("@id", Request["commentId"]));
            return new { Error = false, Emsg = "" };
        }
        if (string.IsNullOrWhiteSpace(text)) return new { Error = true, Emsg = "The comment is empty." };
        DateTime now = DateTime.Now;
        if (action == "addcomment")
            id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO tblAssetComments (AssetID, Comment, AddedBy, Added) VALUES (@asset, @comment, @by, @added); SELECT scope_identity()",
                DB.NewDBParameter("@asset", Request["assetId"]), DB.NewDBParameter("@comment", text), DB.NewDBParameter("@by", addedBy), DB.NewDBParameter("@added", now)));
        else
        {
            id = int.Parse(Request["commentId"]);
            DB.ExecuteSQL("UPDATE tblAssetComments SET Comment = @comment, AddedBy = @by, Added = @added WHERE CommentID = @id",
                DB.NewDBParameter("@comment", text), DB.NewDBParameter("@by", addedBy), DB.NewDBParameter("@added", now), DB.NewDBParameter("@id", id));
        }
        return new
        {
            Error = false, Emsg = "",
            ReturnValues = new { id, date = now.ToString(LS.User.Current().DateTimeFormat), comment = General.FixMessage(Server.HtmlEncode(text)), addedby = Server.HtmlEncode(addedBy) }
        };
    }

    object AddToGroups()
    {
        List<int> assets = AssetIds(Request.Form["AddToGroup"]);
        string[] groups = (Request.Form["AddToGroupSelect"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        if (groups.Length == 0) return new { Error = true, Emsg = "No group selected." };
        foreach (string group in groups)
            foreach (int asset in assets)
                DB.ExecuteSQL("INSERT INTO tblAssetGroupLink (AssetGroupID, AssetID) SELECT @group, @asset WHERE NOT EXISTS " +
                    "(SELECT 1 FROM tblAssetGroupLink WHERE AssetGroupID = @group AND AssetID = @asset)",
                    DB.NewDBParameter("@group", int.Parse(group)), DB.NewDBParameter("@asset", asset));
        return new { Error = false, Emsg = "" };
    }

    /// <summary>The QR code dialogs' answer: the options that the asset list puts in the QRCodes.aspx address, in the
    /// order it reads them; the selected assets and the host name stay in the session for QRCodes.aspx.</summary>
    object QRCodeOptions(bool single)
    {
        List<int> assets = AssetIds(Request.Form["Ok"]);
        if (assets.Count == 0) return new { Error = true, Emsg = "No Assets selected." };
        Session[QRCodeAssetsKey] = assets;
        Session[QRCodeHostnameKey] = Request.Form["hostname"];
        string Flag(string name) => Request.Form[name] == "on" ? "1" : "0";
        if (single)
            return new[] { Request.Form["typeselect"], Request.Form["color"], Request.Form["sizeselect"], Flag("showname") };
        return new[] { Request.Form["typeselect"], Request.Form["orientation"], Request.Form["ToAppend"], Request.Form["color"],
            Request.Form["papertype"], Flag("url"), Flag("textalign"), Flag("titleposition") };
    }

    /// <summary>The picture dialog's save (imgupload&amp;assetid=): the posted .jpg, .png, .gif or .bmp image, with the form's
    /// token, becomes the asset's picture, ~/assetpictures/{assetid}.jpg, which Thumbnail.aspx shows.</summary>
    object UploadPicture()
    {
        int asset;
        var token = Session["__RequestVerificationToken"] as string;
        if (token == null || Request.Form["__RequestVerificationToken"] != token) return new { Error = true, Emsg = "The form has expired; open it again." };
        System.Web.HttpPostedFile file = Request.Files["FileText"];
        string extension = file == null ? "" : System.IO.Path.GetExtension(file.FileName).ToLowerInvariant();
        if (!int.TryParse(Request["assetid"], out asset) || file == null || file.ContentLength == 0 ||
            !new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(extension))
            return new { Error = true, Emsg = "Accepted file extensions: .jpg, .png, .gif and .bmp" };
        string folder = Server.MapPath("~/assetpictures");
        System.IO.Directory.CreateDirectory(folder);
        try
        {
            using (var image = System.Drawing.Image.FromStream(file.InputStream))
                image.Save(System.IO.Path.Combine(folder, asset + ".jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
        }
        catch (ArgumentException)
        {
            return new { Error = true, Emsg = "The file is no image." };
        }
        return new { Error = false, Emsg = "" };
    }
}
