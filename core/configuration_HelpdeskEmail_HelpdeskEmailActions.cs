using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

/// <summary>What the helpdesk e-mail setup handler (part 058) needs beside its first-commit pieces: the form fields
/// of its designer file, the tooltip of the Microsoft Graph choice, and the form builders and renderers that the
/// compiled page (ASP.configuration_helpdeskemail_helpdeskemailactions_aspx) calls under their generated names. That
/// compiled page supplies the edit-rule renderer; the edit-mailbox form is the first commit's markup.</summary>
public partial class configuration_HelpdeskEmail_HelpdeskEmailActions
{
    protected HtmlForm addemailaccountfrm;
    /// <summary>A property, so that the page compiler, which looks fields up ignoring case, finds only the field form2,
    /// the edit-mailbox markup's own form (EditEmailAccount.aspx).</summary>
    protected HtmlForm Form2 { get; set; }
    protected HtmlForm form2;
    protected HtmlForm addtemplatefrm;
    protected HtmlForm frmchangetemplatetext;
    protected HtmlForm frmchangetemptt;
    protected HtmlForm frmAddRule;
    protected HtmlForm editrulefrm;
    protected HtmlForm autoclosefrm;
    protected HtmlForm autoclosetypesfrm;

    /// <summary>Tooltip of the Microsoft Graph protocol choice: what that choice asks for.</summary>
    protected string GraphTooltipContent = "Microsoft Graph (REST): enter the application (client) ID, directory (tenant) ID and client secret of an app registration that may read and send this mailbox's mail.";

    /// <summary>The add-mailbox form (#addemailaccountfrm): its 17 fields, in the order RenderAddemailaccountfrm
    /// places them, with the ids that the dialog's script uses.</summary>
    protected HtmlForm __BuildControladdemailaccountfrm()
    {
        HtmlForm form = new HtmlForm();
        addemailaccountfrm = form;
        form.ID = "addemailaccountfrm";
        form.Method = "post";
        form.Attributes["class"] = "frmConfigPopup";
        form.Attributes["style"] = "width:520px; height: auto;  min-height: 450px;";
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""displayname"" name=""displayname"" class=""required"" style=""width:240px""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""address"" name=""address"" class=""required email"" style=""width:240px""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""mailserver"" name=""mailserver"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""serverport"" name=""serverport"" class=""digits required"" style=""width: 60px; margin-left: 5px;""/>"));
        form.Controls.Add(new LiteralControl(@"<select class=""stylish"" id=""graphEndpointIncomingAdd"" name=""graphEndpointIncomingAdd"" style=""width: 330px""><option value=""1"">Default and Government Community Cloud (GCC)</option><option value=""2"">Department of Defense (DoD)</option><option value=""3"">Government Community Cloud High (GCC High)</option><option value=""4"">Germany</option><option value=""5"">China</option></select>"));
        form.Controls.Add(new LiteralControl(@"<label><input type=""checkbox"" id=""authentication"" name=""authentication""/>Server requires authentication</label>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""username"" name=""username"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""password"" id=""password"" name=""password"" class=""required"" autocomplete=""off""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""inboxfolders"" name=""inboxfolders"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""archivefolder"" name=""archivefolder"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""ignoredfolder"" name=""ignoredfolder"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""SMTPserver"" name=""SMTPserver"" style=""width:240px"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""SMTPport"" name=""SMTPport"" class=""digits required"" style=""width: 60px; margin-left: 5px;""/>"));
        form.Controls.Add(new LiteralControl(@"<select class=""stylish"" id=""graphEndpointOutgoingAdd"" name=""graphEndpointOutgoingAdd"" style=""width: 330px""><option value=""1"">Default and Government Community Cloud (GCC)</option><option value=""2"">Department of Defense (DoD)</option><option value=""3"">Government Community Cloud High (GCC High)</option><option value=""4"">Germany</option><option value=""5"">China</option></select>"));
        form.Controls.Add(new LiteralControl(@"<label><input type=""checkbox"" id=""authentication2"" name=""authentication2""/>Server requires authentication</label>"));
        form.Controls.Add(new LiteralControl(@"<input type=""text"" id=""username2"" name=""username2"" class=""required""/>"));
        form.Controls.Add(new LiteralControl(@"<input type=""password"" id=""password2"" name=""password2"" class=""required"" autocomplete=""off""/>"));
        form.SetRenderMethodDelegate(new RenderMethod(RenderAddemailaccountfrm));
        return form;
    }

    protected HtmlForm __BuildControlForm2()
    {
        return BuildControlForm2();
    }

    protected HtmlForm __BuildControleditrulefrm()
    {
        return buildEditRuleForm();
    }

    protected void __RenderfrmAddRule(HtmlTextWriter __w, Control parameterContainer)
    {
        renderfrmAddRule(__w, parameterContainer);
    }

    /// <summary>The edit-rule form's renderer, which the compiled actions page supplies; the edit-mailbox markup page
    /// (EditEmailAccount.aspx, below) renders no edit-rule form.</summary>
    protected virtual void __Rendereditrulefrm(HtmlTextWriter __w, Control parameterContainer)
    {
    }

    /// <summary>The edit-mailbox form (#Form2) for the mailbox ?id= names: the first commit's markup
    /// (app/configuration/HelpdeskEmail/HelpdeskEmailActions.aspx, served at ~/configuration/HelpdeskEmail/EditEmailAccount.aspx)
    /// run in-process, without its own form tag and state fields, since #Form2 is the form.</summary>
    private void RenderForm2(HtmlTextWriter __w, Control parameterContainer)
    {
        var markup = new StringWriter();
        Server.Execute("~/configuration/HelpdeskEmail/EditEmailAccount.aspx?" + Request.QueryString, markup);
        string body = Regex.Replace(markup.ToString(), @"<div class=""aspNetHidden"">.*?</div>", "", RegexOptions.Singleline);
        body = Regex.Replace(body, @"<form\b[^>]*>|</form>", "");
        __w.Write(body);
    }
}
