/*
 * Builds the site-wide stylesheet at request time and returns it as text/css, with a light or a
 * dark variant chosen from the signed-in user's DarkMode flag. Automatic event wiring is switched
 * off, so the constructor attaches Page_Load by hand. FrameworkInitialize turns off the postback
 * features that a stylesheet response has no use for. Page_Load reads the flag once, declares the
 * root color-scheme that every light-dark() value below depends on, then streams fixed CSS chunks
 * interleaved with if/else branches. Many chunks end inside an open rule, so the branch that
 * follows supplies only declarations and the next chunk starts by closing the brace.
 */
using System;
using System.Web;
using LS;

public partial class css_style : System.Web.UI.Page
{
    /// <summary>
    /// Builds the page and gives it its single handler, because name-based binding is turned off by
    /// the SupportAutoEvents override below.
    /// </summary>
    public css_style()
    {
        // With SupportAutoEvents returning false, ASP.NET does not find Page_Load by its name, so
        // this subscription is the only way the handler ever runs. Without it, no CSS would be
        // written by this class at all.
        Load += Page_Load;
    }

    /// <summary>
    /// Returning false switches off the AutoEventWireup-style binding of handlers by method name
    /// for this page. This is why the constructor subscribes Page_Load itself. If this returned
    /// true while the constructor still subscribed, Page_Load would be attached twice and the
    /// stylesheet would be written twice into one response.
    /// </summary>
    protected override bool SupportAutoEvents
    {
        get { return false; }
    }

    /// <summary>
    /// Runs early in the page lifecycle, before Load, so the encoding and the disabled features
    /// below are already in place when Page_Load starts writing.
    /// </summary>
    protected override void FrameworkInitialize()
    {
        // The base call runs first, so the four assignments that follow are applied after whatever
        // the base class sets up, and they take effect for this page.
        base.FrameworkInitialize();
        // The text handed to Response.Write is encoded as UTF-8 when it is sent to the client.
        ResponseEncoding = "utf-8";
        // View state exists to carry control state across postbacks. Nothing in this page posts
        // back, and its whole output is CSS written straight to the response, so view state is
        // turned off.
        EnableViewState = false;
        // Event validation checks posted values against controls rendered earlier. No form or
        // postback is involved here, so there is nothing for it to check.
        EnableEventValidation = false;
        // Request validation for the page's controls is switched off. Page_Load reads no request
        // values itself; the only input it uses is the DarkMode flag from LS.User.Current().
        this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
    }

    /// <summary>
    /// Writes the entire stylesheet in one pass, and the text is emitted in exactly the order of
    /// the Write calls. Order matters for more than readability: when two rules have equal
    /// specificity, CSS applies the later one. Moving a chunk can therefore change which
    /// declaration wins, not just where the text appears.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Browsers in standards mode refuse a linked stylesheet whose MIME type is not text/css.
        // Without this header, every rule below would be ignored by the page that links to it.
        Response.AddHeader("Content-Type", "text/css");
        // Response.Expires counts minutes: 60 * 24 * 7 = 10080 minutes, one week from the time of
        // the response. The body depends on the signed-in user's DarkMode value, so browsers are
        // told to check back with the server before reusing a cached copy.
        Response.Expires = 60 * 24 * 7;
        Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
        // The flag is read once into a local. Every branch below tests this same local, so all
        // mode-dependent fragments in one response come from a single reading.
        bool darkmode = LS.User.Current().DarkMode;
        // The color-scheme on :root is what the CSS light-dark() function reads. With dark, each
        // light-dark(a, b) in the static chunks resolves to b; with normal, the browser's default
        // light scheme gives a. For example, the body background
        // light-dark(var(--global-white-100), var(--global-dark-7)) becomes dark-7 only after this
        // dark branch. Most colour switching therefore happens in the browser. The C# branches
        // below are kept mainly for things light-dark() cannot switch, such as an image against a
        // gradient, or a declaration that exists in one mode only.
        if (darkmode)
        {
            // The newlines and indentation inside these strings only shape the served text. CSS
            // ignores whitespace between tokens, so they have no effect on the rules.
            Response.Write(
                "\n    :root {"
                + "\n        color-scheme: dark;"
                + "\n    }");
        }
        else
        {
            Response.Write(
                "\n    :root {"
                + "\n        color-scheme: normal;"
                + "\n    }");
        }
        
        // Separates the :root block from the rules that follow. Like the leading newlines in each
        // chunk, it only affects how the served text reads.
        Response.Write("\n");
        // Writes the table hover rules, then opens "#reptitle {" with its text colour and leaves
        // that rule unclosed. The branch that follows fills in borders and background, and the
        // next chunk begins with the closing brace. These three steps must stay together and in
        // this order, or the braces stop pairing up and later rules end up nested in the wrong
        // block.
        Response.Write(@"
#reptable {
    margin: 0px;
    padding: 0px;
    border-collapse: collapse;
    border-spacing: 0;
}

#reptable tbody tr:hover td, #reptable2 tbody tr:hover td, #reporttable tbody tr:hover td, .configtable tbody tr:hover td {
  background-color: light-dark(var(--global-white-80), var(--global-dark-50)) !important;
}

#reptitle {
    color: light-dark(#333333, var(--global-white-100));
    ");

        // In dark mode the #reptitle bar gets a horizontal gradient between two dark variables
        // instead of the topbar.png image. Both modes draw the same three borders (bottom, right
        // and left) and differ only in their colour. Only the light side sets background-repeat,
        // because it is the side that uses an image tile.
        if (darkmode)
        {
            Response.Write(
                "\n        border-bottom: 1px solid var(--global-dark-30);"
                + "\n        border-right: 1px solid var(--global-dark-30);"
                + "\n        border-left: 1px solid var(--global-dark-30);"
                + "\n        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);"
                + "\n    ");
        }
        else
        {
            // This is an ordinary, non-verbatim string, so the quotes around the URL are written
            // as \". The path is General.PathPrefix() followed directly by images/topbar.png, with
            // nothing inserted between them, so any separator the path needs must already be part
            // of the prefix.
            Response.Write(
                "\n        background-image: url(\"" + General.PathPrefix() + "images/topbar.png\");"
                + "\n        background-repeat: repeat-x;"
                + "\n        border-bottom: 1px solid #B6B6B6;"
                + "\n        border-right: 1px solid #B6B6B6;"
                + "\n        border-left: 1px solid #B6B6B6;" 
                + "\n    ");
        }
        
        // Closes #reptitle and opens #reportPageSelect. In that rule, position: fixed with left:
        // 50% puts the box's left edge at the viewport's horizontal midpoint. top: 90px keeps it
        // that far below the top of the viewport while the page scrolls.
        Response.Write(@"
}

#reportPageSelect {
    position: fixed;
    left: 50%;
    top: 90px;
    ");

        // Only light mode gives #reportPageSelect a background image. In dark mode this rule
        // carries no background declaration from this sheet.
        if (!darkmode)
        {
            // This URL is root-relative, /images/topbar.png, so unlike the PathPrefix-built URLs
            // it resolves against the host's root whatever the prefix is. In the verbatim string,
            // each doubled quote comes out as a single quote character.
            Response.Write(@"
        background-image: url(""/images/topbar.png"");
    ");
        }

        // Closes #reportPageSelect and opens .filtercol. The rule's width, font size and rounded
        // corners are shared by both modes; the branch after it adds only the border and
        // background colours.
        Response.Write(@"
    height: 20px;
    padding-top: 2px;
}

.filtercol {
    width: 100%;           
    font-size: 10px;
    border-radius: 3px;
    ");

        // Dark uses the dark-0 variable for the border and dark-50 for the fill, while light uses
        // a grey border on white. The same dark-50 / white pair reappears in the
        // .filtercol:not(select) rule, so the search icon sits on a matching background in both
        // modes.
        if (darkmode)
        {
            Response.Write(@"
        border: var(--global-dark-0) solid 1px;
        background: var(--global-dark-50);
    ");
        }
        else
        {
            Response.Write(@"
        border:#CCC solid 1px;
        background: #FFF;
    ");
        }

        // Closes .filtercol and opens .filtercol:not(select). That selector matches every
        // .filtercol element except select boxes. Text filters therefore get the magnifier icon,
        // while dropdowns carrying the same class keep the plain background set just above.
        Response.Write(@"
}

.filtercol:not(select) {
    ");
        // Both branches write the same background shorthand and differ only in the colour before
        // url(). Because background is a shorthand, it replaces the plain background from the
        // .filtercol rule for these elements rather than adding to it.
        if (darkmode)
        {
            // The tripled quote ends the first verbatim part with a literal quote mark. The prefix
            // is concatenated next, and the second verbatim part supplies images/search.png and
            // the closing quote. The emitted text is therefore url(", then the prefix, then
            // images/search.png"), followed by no-repeat right, which pins the icon to the right
            // edge of the field.
            Response.Write(@"
        background: var(--global-dark-50) url(""" + General.PathPrefix() + @"images/search.png"") no-repeat right;
    ");
        }
        else
        {
            Response.Write(@"
        background: #FFF url(""" + General.PathPrefix() + @"images/search.png"") no-repeat right;
    ");
        }
        // Closes the filter rule, then writes the largest section that has no C# branching: focus
        // outlines, body and html resets, spacing and text utility classes, stylish inputs and
        // selects, the settings separator and the yellow message styles. Colours written as
        // light-dark() pairs in here follow the :root color-scheme. Plain hex colours stay the
        // same in both modes.
        Response.Write(@"
}

input.filtercol:focus, input.filtercol:focus-visible, .configtable input[type=""text""]:focus, .configtable input[type=""text""]:focus-visible {
    outline: none;
    border: 1px solid var(--global-cyan-50) !important;
}

body
{
    background: light-dark(var(--global-white-100), var(--global-dark-7));
    font-family: Arial, sans-serif;
    font-size: 12px;
    padding: 0px;
    margin: 0px;
    color: light-dark(var(--global-neutral-90), var(--global-neutral-40));
}

html
{
    padding: 0;
    margin: 0;
}

div
{
    margin: 0;
    padding: 0;
}

.rimage
{
    border: 1px solid #C8C8C8;
    border-radius: 3px 3px 3px 3px;
    display: inline;
}

.selected
{
    color: #006699;
}

.DeleteWidget
{
    padding: 6px 2px 0px 2px;
    float: right;
    cursor: pointer;
}

.mnu
{
    color: #006699;
    margin-left: 3px;
    margin-left: 3px;
}

.arrow-4
{
    padding: 6px 2px 0px 4px;
    float: right;
    cursor: move;
}

/* Utility classes
------------------------------------*/

a:focus {
    outline: none;
}

.lijntje
{
    border-bottom: #CCCCCC 1px solid;
    border-color: light-dark(var(--global-white-80), var(--global-dark-50));
}

.info
{
    font-size: 10px;
    font-style: italic;
}

.left
{
    float: left;
}

.right
{
    float: right;
}

.position-relative{
    position: relative;
}

.verySmallLeftMargin
{
    margin-left: 5px;
}

.verySmallTopMargin
{
    margin-top: 5px;
}
.verySmallRightMargin
{
    margin-right: 5px;
}
.verySerySmallBottomMargin
{
    margin-bottom: 5px;
}

.verySmallVerticalMargin
{
    margin-top: 5px;
    margin-bottom: 5px;
}

.verySmallHorizontalMargin
{
    margin-left: 5px;
    margin-right: 5px;
}

.verySmallGeneralMargin
{
    margin: 5px;
}

.smallLeftMargin
{
    margin-left: 15px;
}

.smallTopMargin
{
    margin-top: 15px;
}
.smallRightMargin
{
    margin-top: 15px;
}
.smallBottomMargin
{
    margin-bottom: 15px;
}

.smallVerticalMargin
{
    margin-top: 15px;
    margin-bottom: 15px;
}

.smallHorizontalMargin
{
    margin-left: 15px;
    margin-right: 15px;
}

.smallGeneralMargin
{
    margin: 15px;
}

.mediumLeftMargin {
    margin-left: 40px;
}

.mediumGeneralMargin
{
    margin: 40px;
}

.italic
{
    font-style: italic;
}

.bold
{
    font-weight: bold;
}

.underline {
    text-decoration: underline;
}

.noBorderSpacing {
    border-spacing: 0px;
}

.greenText
{
    color: light-dark(#008000, var(--global-green-50));
}

.redText
{
    light-dark(var(--global-red-100), var(--global-red-90));
}

.blueText {
    color: light-dark(rgb(0, 143, 255), var(--global-cyan-30));
}

.darkBlueText {
    color: light-dark(#003399, var(--global-cyan-50));
}

.nowrap{
    white-space: nowrap;
}

.noHover:hover {
    text-decoration: none;
}
.centeredText {
    text-align: center;
}

.fullWidth 
{
    width: 100%;
}

.readOnly {
    color: gray;
    outline: none;
}

.disabledRow td{
    color: rgb(167, 167, 167);
}

.leftBlock {
    float: left;
}

.rightBlock {
    overflow: hidden;
}
    
.shortendText {
    overflow: hidden;
    text-overflow: ellipsis;  
}

.inline-block {
    display: inline-block;
}

.align-right {
    margin-left: auto;
}

.display-flex{
    display: flex;
}

.display-none {
    display: none;
}

.vertical-align-top {
    vertical-align: top;
}

.vertical-align-middle {
    vertical-align: middle;
}

.vertical-align-bottom {
    vertical-align: bottom;
}

input.stylish, .configtable input[type='text'] {
    border: 1px solid rgb(175, 175, 175);
    border-color: light-dark(rgb(175, 175, 175), var(--global-dark-40)) !important;
    border-radius: 4px;
    padding: 2px 7px;
    box-sizing: border-box;
}

input.stylish:focus, input.stylish:focus-visible {
    outline: none;
    border: 1px solid var(--global-cyan-50) !important;
}

textarea.stylish {
    border: 1px solid rgb(175, 175, 175);
    border-color: light-dark(rgb(175, 175, 175), var(--global-dark-40)) !important;
    border-radius: 3px;
    padding: 5px 10px;
}

select.stylish {
    border: 1px solid rgb(175, 175, 175);
    border-color: light-dark(rgb(175, 175, 175), var(--global-dark-40)) !important;
    border-radius: 3px;
    padding: 2px 3px;
}

select.verror  {
    border: solid 1px #ff0000 !important;
    border-color: light-dark(var(--global-red-100), var(--global-red-90));
    box-shadow: 0 0 1px 1px red !important;
}

.settingsseparator {
    width: calc(100% - 230px);
    box-shadow: 1px 1px 1px rgb(233, 233, 233);
    margin: 15px 0px 15px 0px;
    border-bottom: #E1E1E1 1px solid;
    border-color: light-dark(#E1E1E1, var(--global-dark-20));
}

.yellowmessage {
    background: light-dark(#ffffd5, #cccc88);
    color:light-dark(#262626, var(--global-dark-100));
    padding:7px;
    line-height:20px;
    border-radius: 3px;
}

#yellowlabel {
    background: light-dark(#ffffd5, #cccc88);
    color: light-dark(#262626, var(--global-dark-100));
}

span.ui-spinner {
    background: none repeat scroll 0 0 transparent;
    background: light-dark(var(--global-white-100), var(--global-dark-30));
    border-color: light-dark(#CECECE, var(--global-dark-50));
}

");


        // The icon-inverting rules exist only in dark mode. filter: invert(1) turns dark glyphs
        // light so they stay visible on the dark background, and the scan images get invert(0.8),
        // a partial inversion. Adding the dark-invert class to an element opts it in; in light
        // mode that class matches nothing. The .dark-tab family is also defined only here, and
        // .active-dark-tab marks its background !important so it wins over the plain .dark-tab
        // background wherever both apply.
        if (darkmode)
        {
            Response.Write(@"
    .scanningIndicator, .infoImageBalloon:not(.customicon):not(.agentWarning), .infoImageBalloon2:not(.customicon), .treeviewPart,
    .paperclip, img.popup, .ss-arrow, img.info, #addcustomfilter img, #ButtonBrowseOverlap img, .closefiltertab img, .closingtab img,
    .dark-invert, .menu__linktocloud.readyToSync img, .loadingGif, .DeleteWidget {
        filter: invert(1);
    }

    #scanstatus img, #scanimage, .scanimage {
        filter: invert(0.8);
    }

    .dark-tabs > div {
        float: left;
        margin-bottom: 2px;
    }

    .dark-tab {
        vertical-align: top;
        float: left;
        height: 18px;
        padding: 3px 5px 0px 5px;
        background: var(--global-dark-50);
        border-top-left-radius: 5px;
        border-top-right-radius: 5px;
        border: solid 2px var(--global-dark-40);
        line-height: 12px;
    }

    .dark-tab a {
        color: var(--global-white-100) !important;
        font-weight: bold;
    }

    .dark-tab a:first-child {
        cursor: pointer;
        margin-left: 2px;
        margin-right: 2px;
    }

    .active-dark-tab {
        background: var(--global-dark-7) !important;
        border-bottom: none;
    }
");
        }

        else
        {
            // Light mode gets the mirror-image opt-in class, white-invert, for images that must be
            // flipped on a light background. In dark mode that class matches nothing.
            Response.Write(@"
    .white-invert {
        filter: invert(1);
    }
");
        }
        
        // Writes search field, clearfix, widget and box styles, then leaves ".box_main {" open
        // with overflow: hidden. The .clearfix selector appears twice with equal specificity, so
        // the later block's display: block overrides the earlier inline-block. The doubled quotes
        // in its content come out as a single dot in quotes.
        Response.Write(@"
/* search form 
-------------------------------------- */
.searchfield
{
	border: 0px;
	width:180px;
    font-size: 13px;
    margin: 0;
    padding: 4px;	
}
.searchfield:focus
{
	border: 0px;
	box-shadow:none;
}
.searchend{
	-moz-border-bottom-colors: none;
	-moz-border-left-colors: none;
	-moz-border-right-colors: none;
	-moz-border-top-colors: none;
	
	border-bottom-right-radius: 4px;
	border-top-right-radius: 4px;
	border-bottom-left-radius: 4px;
	border-top-left-radius: 4px;
	
	border-color: #1A2229 -moz-use-text-color #1A2229 -moz-use-text-color;
	border-image: none;
	border-style: solid none solid none;
	border-width: 1px medium 1px medium;
	display: block;
	width:216px;
	padding-left: 4px;
	background-attachment: scroll;
	background-color: #FFFFFF;
	background-image: none;
	background-repeat: repeat;

}


.editb
{
    padding: 6px 0px 0px 0px;
    float: right;
    cursor: pointer;
}

h1, h2, h3, h4, h5, h6
{
    font-size: 100%;
    font-weight: normal;
}

.clearfix:after
{
    content: ""."";
    display: block;
    height: 0;
    clear: both;
    visibility: hidden;
    overflow: hidden;
}
.clearfix
{
    display: inline-block;
    clear: both;
    width: 0px;
    height: 0px;
    overflow: hidden;
}
/* Hide from IE Mac */
.clearfix
{
    display: block;
    overflow: hidden;
    clear: both;
    width: 0px;
    height: 0px;
}
/* End hide from IE Mac */

.boxie
{
    width: 300px;
    margin: 0px 0px 10px 0px;
}

.widgeth
{
    background: #E6E6E6;
    width: 100%;
    border-bottom: 1px solid #D4D2D2;
}

.gridcss
{
    border: 0px solid;
    background: #ffffff;
}

.box_main
{
    overflow: hidden;
    ");

        // In dark mode the .box_main side and bottom borders use neutral-80, and the two bottom
        // corners are rounded by 3px. In light mode the border is a fixed grey with square
        // corners. The 3px bottom rounding matches the 3px top corners given to .box_top in dark
        // mode further down, so the two parts read as one rounded box.
        if (darkmode)
        {
            Response.Write(@"
        border-left: 1px solid var(--global-neutral-80);
        border-right: 1px solid var(--global-neutral-80);
        border-bottom: 1px solid var(--global-neutral-80);
        border-bottom-left-radius: 3px;
        border-bottom-right-radius: 3px;
    ");
        }
        else
        {
            Response.Write(@"
        border-left: 1px solid #D4D2D2;
        border-right: 1px solid #D4D2D2;
        border-bottom: 1px solid #D4D2D2;
    ");
        }

        // Closes .box_main with a light-dark background shared by both modes. It then writes fixed
        // rules through ".configbartop, .configbartab, .configbar {", which is left open so the
        // branch can give all three bars one shared background and border.
        Response.Write(@"
    background: light-dark(var(--global-white-100), var(--global-dark-7));
}

.box_bottom
{
    height: 2px;
    overflow: hidden;
    background: url(../images/wpbr.png) right 0px no-repeat;
}

.box_bottom .box_bottom_right
{
    height: 2px;
    overflow: hidden;
    margin-right: 3px;
    border-bottom: 1px solid #c2d1df;
    background: url(../images/wpbl.png) left 0px no-repeat;
}



.topl
{
    height: 1px;
    width: 100%;
    background-color: #4C5898;
}

.backl
{
    background: url(../images/back.png) repeat-x;
    padding: 10px;
}

.configbartop, .configbartab, .configbar {
    ");
        // Dark draws the three config bars with a left-running gradient and dark-40 top and bottom
        // borders. Light tiles the PathPrefix-based topbar.png horizontally with grey borders.
        // Each bar gets its own size and spacing in separate rules after the brace closes.
        if (darkmode)
        {
            Response.Write(@"
        border-top:1px solid var(--global-dark-40);
        border-bottom:1px solid var(--global-dark-40);
        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);
    ");
        }
        else
        {
            // This url() is unquoted. CSS does not allow spaces, parentheses or quotes in an
            // unquoted URL, so the prefix must not contain them.
            Response.Write(@"
        background-image:url(" + General.PathPrefix() + @"images/topbar.png);
        background-repeat:repeat-x;
        border-bottom:1px solid #b6b6b6;
        border-top:1px solid #b6b6b6;
    ");
        }

        // Closes the grouped bar rule and gives .configbartop, .configbartab and .configbar their
        // own box metrics. The three differ mainly in top margin: none, 12px and 20px. The chunk
        // ends with ".cbar {" open.
        Response.Write(@"
}

.configbartop
{
	height:20px;
	margin-left: -10px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color: light-dark(var(--global-neutral-90), var(--global-white-100));
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:12px;	
}
.configbartab
{
	height:20px;
	margin-left: -10px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color: light-dark(var(--global-neutral-90), var(--global-white-100));
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:12px;
	margin-top:12px;
}

.configbar
{
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
	height:20px;
	margin-left: -10px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:12px;
    margin-top:20px;
}

.cbar
{
     ");
        // The .cbar background is a vertical gradient in dark mode and a tiled topbar.png in light
        // mode. In both, the top and bottom borders are 1px solid and only the colour variable
        // differs. The image path here is relative (../images), so it resolves against the
        // stylesheet's own URL rather than through PathPrefix.
        if (darkmode)
        {
            Response.Write(@"
         background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);
         border-bottom: solid 1px var(--global-dark-40);
         border-top: solid 1px var(--global-dark-40);
     ");
        }
        else
        {
            Response.Write(@"
        background-image:url(../images/topbar.png);
        background-repeat:repeat-x;
        border-bottom: solid 1px var(--global-white-80);
        border-top: solid 1px var(--global-white-80);
     ");
        }

        // Adds the .cbar sizing, padding and margins that both modes share, closes the rule, and
        // opens .eventheader for its background branch.
        Response.Write(@"
	height:18x;
	margin-left: -6px;
	text-align:left;
	font-size:12px;
	font-weight:bold;
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	margin-bottom:2px;
	margin-top:2px;
}

.eventheader
{
    ");
        // Dark gives .eventheader a short vertical gradient from dark-10 to dark-20, while light
        // tiles topbar.png. Both keep the grey top and bottom borders and the #333333 text colour
        // written after the branch, because those are not switched here.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        background-image:url(../images/topbar.png);
        background-repeat:repeat-x;
    ");
        }

        // Closes .eventheader and opens .menubar. The background-repeat: repeat-x written after
        // the branch only affects the light-mode image, since a plain colour has nothing to
        // repeat.
        Response.Write(@"
	
	height:20px;
	font-size:12px;
	padding-left:6px;
	padding-top:4px;
	padding-bottom:2px;
	text-align:left;
	color:#333333;
	
	border-bottom:1px solid #b6b6b6;
	border-top:1px solid #b6b6b6;

}
.menubar
{
    width: 100%;
    height: 28px;
    position: relative;
    ");
        // Dark fills the menu bar with the dark-0 colour, while light uses menubar.png as a
        // background image.
        if (darkmode)
        {
            Response.Write(@"
        background: var(--global-dark-0);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(../images/menubar.png);
    ");
        }

        // Closes .menubar, then writes fixed rules for scroll areas, page header and container
        // blocks, small text, error boxes, link colours and cell borders, up to the start of
        // .tblcell. The .error and .errorbox rules use hard-coded colours, so they look the same
        // in both modes.
        Response.Write(@"
    background-repeat: repeat-x;
    padding-top: 6px;
}


.scroll
{
    overflow: auto;
    height: 152px;
}

.scroll2
{
    overflow: auto;
    height: 101px;
}



.Header
{
    background: #1b212b url(../images/grayBottom.gif) no-repeat left bottom;
    width: 954px;
    position: relative;
    clear: left;
    height: 40px;
    margin-top: 0px;
    margin-right: 0px;
    margin-bottom: 4px;
    margin-left: 0px;
    padding-top: 10px;
    padding-right: 10px;
    padding-bottom: 10px;
    padding-left: 20px;
}


.HR
{
    background: #3c414a no-repeat left bottom;
    width: 784px;
    position: relative;
    float: right;
    padding: 2px;
    height: 52px;
}


.Container
{
    background: #fff;
    width: 976px;
    float: left;
    padding: 4px;
    position: relative;
    height: auto;
}
.ContainerTop
{
    background: url(../images/HeadTop.gif) no-repeat left top;
    width: 984px;
    height: 5px;
    top: 0px;
    left: 0px;
    position: absolute;
}


.hw
{
    font-size: 11px;
}
.ev
{
    font-size: 10px;
    line-height: 12px;
}

.diskspace
{
    background-color: #F4F4F4;
    border-left: #CCCCCC 1px solid;
    border-right: #CCCCCC 1px solid;
    border-top: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
}

.drp
{
    font-size: 10px;
    border: solid #999999 1px;
}


.sml
{
    font-size: 11px;
}

.smlt
{
    font-size: 9px;
    border-top: #C5C5C5 1px solid;
    border-color: light-dark(#C5C5C5, var(--global-dark-50));
}


.disa
{
    color: #999999;
    font-style: italic;
}

.error
{
    border-left: #FF5B5B 1px solid;
    border-right: #FF5B5B 1px solid;
    background-color: #FFD7D7;
}
.errorbox
{
    border-left: #FF0000 1px solid;
    border-right: #FF0000 1px solid;
    border-top: #FF0000 1px solid;
    border-bottom: #FF0000 1px solid;
    background-color: #FF3E3E;
}
.rred
{
    color: light-dark(var(--global-red-100), var(--global-red-90)) !important;
}

a.disabled {
    color: light-dark(var(--global-neutral-70), var(--global-neutral-60)) !important;             
}
a.disabled:hover {
    color: light-dark(var(--global-neutral-70), var(--global-neutral-60)) !important; 
    text-decoration: none;
    cursor: default;
}

.license
{
    color: #CCCCCC;
}

.toplijntje
{
    border-top: #CCCCCC 1px solid;
    border-color: light-dark(#cccccc, var(--global-neutral-80));
}


.updown
{
    border-top: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
}

.m1
{
    background-color: #FFFFFF;
    border-right-width: 1px;
    border-right-style: solid;
    border-right-color: #9A9A9A;
    border-left-width: 1px;
    border-left-style: solid;
    border-left-color: #9A9A9A;
    border-bottom-width: 1px;
    border-bottom-style: solid;
    border-bottom-color: #9A9A9A;
}


.toprow
{
    border-top: #CCCCCC 1px solid;
}

.tblcell
{
    padding-right: 4px;
    padding-left: 2px;
    padding-bottom: 3px;
    padding-top: 3px;
    ");

        // The .tblcell, .dataTables_scrollHead and .tblcellleft rules each repeat this same
        // branch. Dark mode gets a vertical gradient from dark-10 to dark-30, and light mode gets
        // the PathPrefix-based bgtop.png. Keeping the three identical gives header cells, scroll
        // headers and left header cells one look per mode.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-30) 100%);
    ");
        }
        else
        {
            // bgtop.png is set with background-image only, so tiling follows the CSS default of
            // repeating in both directions.
            Response.Write(@"
        background-image: url(" + General.PathPrefix() + @"images/bgtop.png);
    ");
        }

        // Closes .tblcell. Its border-color pair, written last, sets all four side colours and so
        // replaces the colours given in the earlier border-left and border-bottom shorthands; only
        // the styles and widths of those lines remain from them. The chunk then opens
        // .dataTables_scrollHead.
        Response.Write(@"
    text-decoration: none;
    font-weight: bold;
    border-top: 0px;
    border-left: var(--global-white-80) 1px dotted;
    border-bottom: var(--global-white-80) 1px solid;
    border-color: light-dark(var(--global-white-80), var(--global-dark-50)); 
    font-size:11px;
}

.dataTables_scrollHead
{
    ");

        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-30) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(" + General.PathPrefix() + @"images/bgtop.png);
    ");
        }

        // Closes the scroll-head rule, whose 1px grey bottom border is shared by both modes. It
        // then opens .tblcellleft, which has its own padding (2px right, 3px left), no left border
        // and a 10px font.
        Response.Write(@"
    border-top: 0px;
    border-left: 0px;
    border-bottom: #CCCCCC 1px solid;
}
.tblcellleft
{
    padding-right: 2px;
    padding-left: 3px;
    padding-bottom: 3px;
    padding-top: 3px;
    ");

        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-30) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(" + General.PathPrefix() + @"images/bgtop.png);
    ");
        }

        // Closes .tblcellleft and writes the picture, dotted cell border, grey and red text and
        // box rules. It stops with .boxg left open.
        Response.Write(@"
    text-decoration: none;
    font-weight: bold;
    border-top: 0px;
    border-left: 0px;
    border-bottom: var(--global-white-80) 1px solid;
    border-color: light-dark(var(--global-white-80), var(--global-dark-50)); 
    font-size:10px;
}

.pic
{
    border-left: #343469 1px solid;
    border-right: #343469 1px solid;
    border-top: #343469 1px solid;
    border-bottom: #343469 1px solid;
}

.lef
{
    border-left: var(--global-neutral-40) 1px dotted;
    border-bottom: var(--global-neutral-40) 1px dotted;
    border-color: light-dark(var(--global-neutral-40), var(--global-dark-50)); 
	padding-left:2px;
	padding-right:4px;
}

.leftop
{
    border-left: #E1E1E1 1px dotted;
    border-top: #E1E1E1 1px dotted;
    border-bottom: #E1E1E1 1px dotted;
    padding-left:2px;
    padding-right:4px;
}

.cll
{
    border-bottom: #E1E1E1 1px dotted;
    border-color: light-dark(var(--global-neutral-40), var(--global-dark-50));
	padding-left:2px;
	padding-right:4px;
}

.lgr
{
    color: #CCCCCC;
}
.lred
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
.lef2
{
    border-left: #C0C0C0 1px solid;
    border-color: light-dark(#C0C0C0, var(--global-dark-50));
}
.right2
{
    border-right: #C0C0C0 1px solid;
}
.lg
{
    color: #999999;
}
.ne
{
    background: light-dark(var(--global-neutral-10), var(--global-dark-30));
}

.warning
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
.som
{
    border-top: #999999 2px solid;
}
.no
{
    cursor: pointer;
}

.box
{
    padding-right: 2px;
    padding-left: 2px;
    padding-bottom: 2px;
    vertical-align: top;
    padding-top: 2px;
    background-color: #E8E8E8;
    border-left: #999999 1px solid;
    border-right: #999999 1px solid;
    border-top: #999999 1px solid;
    border-bottom: #999999 1px solid;
}
.borderbox
{
    border-left: #999999 1px solid;
    border-right: #999999 1px solid;
    border-top: #999999 1px solid;
    border-bottom: #999999 1px solid;
}
.statbox
{
    vertical-align: top;
    background-color: #F7F7F7;
    border: 1px solid #E1E1E1;
    padding: 1px;
    margin-bottom: 4px;
}
.evbox
{
    vertical-align: top;
    border-bottom: 1px solid #CCCCCC;
    padding: 1px;
    margin-bottom: 2px;
}

.boxg
{
    ");
        // Only light mode paints .boxg with a grey fill and border. In dark mode the rule keeps
        // its padding and alignment but sets no background, so whatever lies behind the element
        // shows through.
        if (!darkmode)
        {
            Response.Write(@"
        background-color: #EDEDED;
        border: 1px solid #E1E1E1;
    ");
        }

        // Closes .boxg and writes .boxg2, .actionbox, .compbox and .stipleft. Apart from the
        // light-dark border colour on .stipleft, these use fixed light greys and do not change
        // with the mode.
        Response.Write(@"
    vertical-align: top;
    padding: 1px;
}

.boxg2
{
    vertical-align: top;
    background-color: #EDEDED;
    border: 1px solid #E1E1E1;
    padding: 0px;
}

.actionbox
{
    vertical-align: top;
    background-color: #EDEDED;
    border-bottom: 0px;
    padding-left: 0px;
    padding-bottom: 0px;
    padding-top: 0px;
    padding-right: 0px;
}

.compbox
{
    vertical-align: top;
    background-color: #EDEDED;
    border-bottom: 1px solid #E1E1E1;
    padding-left: 0px;
    padding-right: 0px;
    padding-top: 0px;
    padding-bottom: 0px;
}
.stipleft
{
    border-left: 1px dotted #E1E1E1;
    border-color: light-dark(#E1E1E1, var(--global-dark-50));
}

");

        // The dotted separator classes stippel, stiptop and evstippel are written only in light
        // mode. In dark mode, elements with these classes get no border from this sheet, and
        // evstippel also gets no padding.
        if (!darkmode)
        {
            Response.Write(@"
    .stippel
    {
        border-bottom: 1px dotted #E1E1E1;
    }
    .stiptop
    {
        border-top: 1px dotted #E1E1E1;
    }
    .evstippel
    {
        border-bottom: 1px dotted #E1E1E1;
        padding: 2px;
    }
");
        }
            
        // Starts with a second .boxg2 rule. It has the same selector and comes later, so its 2px
        // padding overrides the 0px from the earlier one. The chunk also writes priority rows,
        // fonts, the global link colours (switched through light-dark rather than C#),
        // autocomplete, sortable table, form and button styles, and finishes with .mhead open.
        Response.Write(@"

.boxg2
{
    vertical-align: top;
    background-color: #EDEDED;
    border: 1px solid #E1E1E1;
    padding: 2px;
}
.boxl
{
    vertical-align: top;
    border: 1px solid #E1E1E1;
}
.bluel
{
    border-bottom-width: 1px;
    border-bottom-style: dotted;
    border-bottom-color: #C6C6C6;
}
.priob
{
    padding-bottom: 2px;
    padding-top: 2px;
    border-bottom: #7ba9c9 1px solid;
}
.prio
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #edf2f5;
    border-bottom: #7ba9c9 1px solid;
}

.stip
{
    border-left-width: 1px;
    border-left-style: dotted;
    border-left-color: #CCCCCC;
}

.prio1
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #FAD0C0;
    border-bottom: #7ba9c9 1px solid;
}
.prio2
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #FBDB9B;
    border-bottom: #7ba9c9 1px solid;
}
.prio3
{
    padding-bottom: 2px;
    padding-top: 2px;
    background-color: #edf2f5;
    border-bottom: #7ba9c9 1px solid;
}


.big
{
    font-size: 14px;
}

.picbox
{
    padding-right: 2px;
    padding-left: 2px;
    padding-bottom: 2px;
    vertical-align: top;
    padding-top: 2px;
    background-color: #EEEEEE;
    border-left: #999999 1px solid;
    border-right: #999999 1px solid;
    border-top: #999999 1px solid;
    border-bottom: #999999 1px solid;
    border-radius: 2px;
}

.normaltext
{
    text-decoration: none;
}

.boxc
{
    padding-right: 2px;
    padding-left: 2px;
    padding-bottom: 3px;
    padding-top: 3px;
    background-color: #edf2f5;
    border-bottom: #7ba9c9 1px solid;
    border-top: #7ba9c9 1px solid;
    color: #0066CC;
    text-decoration: underline;
}


.bigt
{
    font-size: 12px;
    color: light-dark(#333333, var(--global-neutral-40));
    font-weight: bold;
    font-family: Geneva, Arial, Helvetica, sans-serif;
}
.grr
{
    font-size: 12px;
    color: light-dark(#333333, var(--global-white-80));
    font-weight: bold;
    font-style: italic;
    font-family: Geneva, Arial, Helvetica, sans-serif;
    padding-left: 4px;
}



/* Links */

A:link
{
    color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}

A:active
{
    color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}
A:visited
{
    color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}
A:hover
{
    color: light-dark(#FF6600, #FF6600;);
    text-decoration: underline;
}

A.seltext
{
    color: #FF6600;
}

A.piclink
{
    border-style: none;
}
A.piclink:hover
{
    border-style: none;
}
A.piclink:active
{
    border-style: none;
}
A.piclink:visited
{
    border-style: none;
}

A.clicklink
{
    color: light-dark(#333333, var(--global-white-60));
    text-decoration: none;
}
A.clicklink:hover
{
    text-decoration: underline;
	color: #FF6600;
}


A.comphover
{
    color: #003399;
    text-decoration: none;
}
A.comphover:hover
{
    text-decoration: underline;
}


A.redlink, A.redlink:hover, A.redlink:active, A.redlink:visited
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}

A.normaltextor
{
    color: #CCCCCC;
}
A.normaltextor:hover
{
    color: #FF3300;
    text-decoration: underline;
}
A.normaltextor:visited
{
    color: #CCCCCC;
}


/*AutoComplete flyout */

.autocomplete_completionListElement
{
    visibility: hidden;
    margin: 0px;
    background-color: #FFFFFF;
    color: #333333;
    border: #000000;
    border-width: 1px;
    border-style: solid;
    cursor: default;
    overflow: auto;
    padding: 0px;
    height: auto;
    text-align: left;
    list-style-type: none;
}
/* AutoComplete highlighted item */

.autocomplete_highlightedListItem
{
    background-color: #5EAEFF;
    font-size: 12px;
    font-family: Arial, sans-serif;
    color: #FFFFFF;
    padding: 2px;
    border-bottom: #CCCCCC 1px solid;
    height: 34px;
}
/* AutoComplete item */

.autocomplete_listItem
{
    font-size: 12px;
    font-family: Arial, sans-serif;
    background-color: #FFFFFF;
    color: #000000;
    padding: 2px;
    border-bottom: #CCCCCC 1px solid;
    height: 34px;
}

/* Sortable tables */
table.sortable thead
{
    cursor: pointer;
}
.sortable
{
    font-size: 12px;
}

.sorttable_sorted
{
    color: #0000FF;
}
.sorttable_sorted_reverse
{
    color: #0000FF;
}

.sorttable_nosort
{
   border-left:0px  !important; 
}

/* Forms */

FORM
{
    padding-right: 0px;
    padding-left: 0px;
    padding-bottom: 0px;
    margin: 0px;
    padding-top: 0px;
}


.ing
{
    background-color: #FFFFFF;
    border-right: #CCCCCC 1px solid;
    border-top: #CCCCCC 1px solid;
    border-left: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
    color: #333333;
    width: 360px;
    height: 190px;
}

.ing2
{
    background-color: #FFFFFF;
    border-right: #CCCCCC 1px solid;
    border-top: #CCCCCC 1px solid;
    border-left: #CCCCCC 1px solid;
    border-bottom: #CCCCCC 1px solid;
    color: #333333;
    width: 360px;
    height: 190px;
}


.searchback
{
    border-right: 0px hidden;
    border-top: 0px hidden;
    border-left: 0px hidden;
    border-bottom: 0px hidden;
    width: 300px;
    height: 18px;
    padding-left: 4px;
    color: #333333;
    font-family: arial, sans-serif;
}


.mybutton
{
    color: #000033;
    font-family: tahoma, verdana, Helvetica, sans-serif;
    text-align: center;
    font-size: 10px;
    font-weight: normal;
    border: 1px double #cccccc;
    width: auto;
    background: url(../images/button_bg.png) repeat-x;
    padding: 0px 5px;
    line-height: 18px;
    line-height: 16px;
    height: 22px;
    margin: 1px;
}

.scanbutton
{
    color: #000033;
    font-family: arial,tahoma verdana, Helvetica, sans-serif;
    text-align: center;
    font-size: 10px;
    font-weight: normal;
    border: 1px double #cccccc;
    width: auto;
    background: url(../images/button_bg.png) repeat-x;
    height: 16px;
    margin: 0px;
}

.mybuttondel
{
    color: #000033;
    font-family: tahoma, verdana, Helvetica, sans-serif;
    text-align: center;
    font-size: 10px;
    font-weight: normal;
    color: light-dark(var(--global-red-100), var(--global-red-90));
    border: 1px double #FF0000;
    border-color: light-dark(var(--global-red-100), var(--global-red-90));
    width: auto;
    background: url(../images/button_bg.png) repeat-x;
    padding: 0px 5px;
    line-height: 18px;
    line-height: 16px;
    height: 22px;
    margin: 1px;
}

.mhead
{
    ");

        // The .mhead header uses a downward gradient from dark-20 to dark-0 in dark mode and
        // header.png in light mode. Both draw 1px top and bottom borders; only the colour variable
        // changes.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);
        border-bottom: solid 1px var(--global-neutral-80);
        border-top: solid 1px var(--global-neutral-80);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(../images/header.png);
        border-bottom: solid 1px var(--global-white-80);
        border-top: solid 1px var(--global-white-80);
    ");
        }

        // Adds the .mhead text colour, weight, font and 23px height shared by both modes, closes
        // it, and opens .compback.
        Response.Write(@"
    color: light-dark(var(--global-neutral-90), var(--global-neutral-40));
    font-weight: bold;
    font-family: Geneva, Arial, Helvetica, sans-serif;
    padding-left: 6px;
    height: 23px;
}
.compback
{
    ");
        // Dark fills .compback with the dark-5 colour, while light tiles grb.jpg horizontally.
        if (darkmode)
        {
            Response.Write(@"
        background: var(--global-dark-5);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(../images/grb.jpg);
        background-repeat: repeat-x;
    ");
        }

        // Closes .compback and writes the three content panel rules, which differ only in padding
        // (0, 1 and 2px) and in the dark shade they use. It then opens .compmenu.
        Response.Write(@"
}
.mcontent0
{
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    padding: 0px;
}

.mcontent
{
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    padding: 1px;
}
.mcontentpc
{
    background: light-dark(var(--global-white-100), var(--global-dark-5));
    padding: 2px;
}
.Footer A
{
    color: #e5ebf0;
}

.compmenu
{
    padding-left: 2px;
    height: 23px;
    ");

        // The .compmenu bar repeats the .mhead pattern: a dark gradient with dark-40 borders, or
        // bgtop.png with white-80 borders in light mode.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);
        border-bottom: solid 1px var(--global-dark-40);
        border-top: solid 1px var(--global-dark-40);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(../images/bgtop.png);
        border-bottom: solid 1px var(--global-white-80);
        border-top: solid 1px var(--global-white-80);
    ");
        }
        
        // Closes .compmenu and turns #main-asset-menu links into full-width inline blocks. The
        // dark-only rules that follow build on this rule.
        Response.Write(@"
}

#main-asset-menu a {
    display: inline-block;
    width: 100%;
}

");
        // Only dark mode gets white menu links, a dark-30 hover background on nested rows and
        // cells, and a pointer cursor on those rows. In light mode, the links keep the colours
        // from the global link rules.
        if (darkmode)
        {
            Response.Write(@"
    #main-asset-menu a {
        color: var(--global-white-100);
    }
    #main-asset-menu a:hover {
        color: var(--global-white-100);
        text-decoration: none;
    }
    #main-asset-menu tr tr td:hover, #main-asset-menu tr tr tr:hover {
        background-color: var(--global-dark-30);
    }
    #main-asset-menu tr tr tr {
        cursor: pointer;
    }
");
        }

        // Writes the menu, calendar and autosuggest list rules. In "div.ajlist ul" the border is
        // declared twice and then recoloured by a light-dark border-color. The later declarations
        // win, leaving a 1px solid border whose colour follows the mode. The rule is left open for
        // its shadow.
        Response.Write(@"

.compmenu2
{
    vertical-align: top;
    padding-left: 2px;
    height: 23px;
    background-image: url(../images/bgtop.png);
    background-position: bottom;
}

.softmenu
{
    padding-left: 2px;
    height: 23px;
    background-image: url(../images/bgtop.png);
}


/* calendar icon */
img.tcalIcon
{
    cursor: pointer;
    margin-left: 1px;
    vertical-align: middle;
}
/* calendar container element */
div#tcal
{
    position: absolute;
    visibility: hidden;
    z-index: 100;
    width: 158px;
    padding: 2px 0 0 0;
}
/* all tables in calendar */
div#tcal table
{
    width: 100%;
    border: 1px solid silver;
    border-collapse: collapse;
    background-color: white;
}
/* navigation table */
div#tcal table.ctrl
{
    border-bottom: 0;
}
/* navigation buttons */
div#tcal table.ctrl td
{
    width: 15px;
    height: 20px;
}
/* month year header */
div#tcal table.ctrl th
{
    background-color: white;
    color: black;
    border: 0;
}
/* week days header */
div#tcal th
{
    border: 1px solid silver;
    border-collapse: collapse;
    text-align: center;
    padding: 3px 0;
    font-family: tahoma, verdana, arial;
    background-color: gray;
    color: white;
}
/* date cells */
div#tcal td
{
    border: 0;
    border-collapse: collapse;
    text-align: center;
    padding: 2px 0;
    font-family: tahoma, verdana, arial;
    width: 22px;
    cursor: pointer;
}
/* date highlight
   in case of conflicting settings order here determines the priority from least to most important */
div#tcal td.othermonth
{
    color: silver;
}
div#tcal td.weekend
{
    background-color: #ACD6F5;
}
div#tcal td.today
{
    border: 1px solid red;
}
div#tcal td.selected
{
    background-color: #FFB3BE;
}
/* iframe element used to suppress windowed controls in IE5/6 */
iframe#tcalIF
{
    position: absolute;
    visibility: hidden;
    z-index: 98;
    border: 0;
}
/* transparent shadow */
div#tcalShade
{
    position: absolute;
    visibility: hidden;
    z-index: 99;
}
div#tcalShade table
{
    border: 0;
    border-collapse: collapse;
    width: 100%;
}
div#tcalShade table td
{
    border: 0;
    border-collapse: collapse;
    padding: 0;
}

/*
the parent element of an autosuggest input should have a relative position
*/
.asholder
{
    position: relative;
}

div.ajlist
{
    z-index: 9999;
    position: fixed;
    padding: 0 0 0 0;
    background: light-dark(var(--global-white-100), var(--global-dark-0));
    width: 340px;
    border-radius: 6px;
}


div.ajlist ul
{
    list-style: none;
    margin: 0 0 0px 0;
    padding: 0;
    overflow: hidden;
    background: light-dark(var(--global-white-100), var(--global-dark-30));
    border: solid 1px #ccc;
    width: 340px;
    border: 1px solid var(--global-neutral-30);
    border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));
    ");

        // The list's large, blurred shadow uses a dark variable in dark mode and a
        // half-transparent grey in light mode. The 0px 4px offsets push it slightly below the
        // list.
        if (darkmode)
        {
            Response.Write(@"
        box-shadow: 0px 4px 100px var(--global-dark-40);
    ");
        }
        else
        {
            Response.Write(@"
        box-shadow: 0px 4px 100px rgba(176, 178, 181, 0.5);
    ");
        }

        // Closes the list with a 6px radius, then writes the item, highlight, popup link, loading
        // box and arrow callout classes. Each arrow tip is drawn with two zero-size
        // pseudo-elements. With left: 35px, :before has an 8px border and margin -8px, so it spans
        // 27 to 43px. :after has a 7px border and margin -7px, so it spans 28 to 42px. The inner
        // triangle in the box colour therefore leaves a 1px outline. The chunk ends with
        // .pageHeader open.
        Response.Write(@"
    border-radius: 6px;
}

div.ajlist ul li
{
    color: light-dark(var(--global-dark-100), var(--global-light-80));
    padding: 0;
    text-align: left;
    border-bottom: 1px solid var(--global-neutral-30);
    border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));
}

div.ajlist ul li a
{
    color: light-dark(var(--global-neutral-100), var(--global-light-80));
    display: block;
    text-decoration: none;
    background-color: transparent;
    position: relative;
    padding: 6px 24px;
}

/* This is for inactive item kept under cursor and moving the selection
using arrow keys 
div.ajlist ul li a:hover
{
	color: light-dark(var(--global-white-100), var(--global-white-60));
	background-color: light-dark(#999999, var(--global-dark-50));
}*/
/* specify the font and default color of list item */
div.ajlist table
{
    font-family: Arial, sans-serif;
    font-family: 'Inter';
    font-style: normal;
    font-weight: 400;
    color: light-dark(var(--global-neutral-100), var(--global-light-80));
}

/* This is the class to highlight the selected item */

div.ajlist ul li.as_highlight
{
    background-color: light-dark(var(--global-neutral-20), var(--global-dark-50));
}
div.ajlist ul li div
{
    text-overflow: ellipsis;
    overflow: hidden;
    max-width: 270px;
}

/* This is the class to specify the highlight of selection */
div.ajlist table tr td em
{
    font-weight: bold;
    text-decoration: underline;
    color: light-dark(var(--global-dark-100), var(--global-light-100));
    font-style: normal;
}

div.ajlist table tr td small
{
    font-size: 11px;
}

a.darkBlueText {
    color: light-dark(#003399, var(--global-cyan-50));
}

A.popup
{
    color: light-dark(var(--global-blue-60), var(--global-cyan-40)) !important;
    text-decoration: none;
}

A.popup:hover
{
    text-decoration: underline;
}

#load
{
    border:1px solid #ccc;
    border-color: light-dark(#ccc, var(--global-dark-40));
	overflow:visible;
	width:420px;
	position:fixed;
	display:none;
	z-index: 99999;
	padding:0px;
    position: fixed;
    background: light-dark(var(--global-white-100), var(--global-dark-5));
    box-shadow: 0px 4px 16px rgba(0, 0, 0, 0.2);
    border-radius: 4px;
}


#ac
{
    padding: 0px;
}

.topLeftArrow {
	position: relative;
	background: light-dark(#ffffff, var(--global-dark-5));
	border: 1px solid #ADADAD;
}

.topLeftArrow:after, .topLeftArrow:before {
	bottom: 100%;
	left: 35px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topLeftArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-bottom-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}

.topLeftArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-bottom-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.rightTopArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.rightTopArrow:after, .rightTopArrow:before {
	left: 100%;
	top: 29px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.rightTopArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-left-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.rightTopArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-left-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}

.bottomLeftArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD
}
.bottomLeftArrow:after, .botttomLeftArrow:before {
	top: 100%;
	left: 35px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.bottomLeftArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-top-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}
.bottomLeftArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-top-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.leftTopArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.leftTopArrow:after, .leftTopArrow:before {
	right: 100%;
	top: 29px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.leftTopArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-right-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.leftTopArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-right-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}




.topRightArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD;
}

.topRightArrow:after, .topRightArrow:before {
	bottom: 100%;
	left: 350px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topRightArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-bottom-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}

.topRightArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-bottom-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.topRightArrow:after, .topRightArrow:before {
	bottom: 100%;
	left: 350px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topMiddleArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD;
}

.topMiddleArrow:after, .topMiddleArrow:before {
	bottom: 100%;
	left: 219px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.topMiddleArrow:after {
	border-color:  light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-bottom-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}

.topMiddleArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-bottom-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.rightBottomArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.rightBottomArrow:after, .rightBottomArrow:before {
	left: 100%;
	top: 142px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.rightBottomArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-left-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.rightBottomArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-left-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}

.botttomRightArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD
}
.botttomRightArrow:after, .botttomRightArrow:before {
	top: 100%;
	left: 350px;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.botttomRightArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-top-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-left: -7px;
}
.botttomRightArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-top-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-left: -8px;
}

.leftBottomArrow {
	position: relative;
	background: light-dark(var(--global-white-100), var(--global-dark-5));
	border: 1px solid #ADADAD;
}
.leftBottomArrow:after, .leftBottomArrow:before {
	right: 100%;
	top: 94%;
	border: solid transparent;
	content: "" "";
	height: 0;
	width: 0;
	position: absolute;
	pointer-events: none;
}

.leftBottomArrow:after {
	border-color: light-dark(rgba(255, 255, 255, 0), rgba(0, 0, 0, 0));
	border-right-color: light-dark(var(--global-white-100), var(--global-dark-5));
	border-width: 7px;
	margin-top: -7px;
}
.leftBottomArrow:before {
	border-color: light-dark(rgba(0, 0, 0, 0), rgba(255, 255, 255, 0));
	border-right-color: light-dark(#ADADAD, var(--global-dark-40));
	border-width: 8px;
	margin-top: -8px;
}

.rbblue
{
    left: 420px;
    bottom: 15px;
    background: url(../images/rarrowblue.png);
}

.pageHeader
{
    margin-left: auto;
    margin-right: auto;
    width: 100%;
    ");
        // Only dark mode gives .pageHeader a background. In light mode this rule sets no
        // background.
        if (darkmode)
        {
            Response.Write(@"
        background: var(--global-dark-7);
    ");
        }
    
        // Closes .pageHeader and writes the editing panel, shadow strips, drag box, sortable
        // placeholder, demo button list, blue button and group or attachment badge styles. It
        // stops inside .btn, after the Firefox border resets and a light-dark background colour.
        Response.Write(@"
}

.editpanel
{
    padding-bottom: 4px;
    margin-bottom: 2px;
    border-width: 1px;
    border-bottom-color: #C0C0C0;
    border-bottom-style: dotted;
}


.column
{
    margin: 0px;
    padding: 0px;
    border: 0px;
    min-height: 200px;
}

.shad
{
    background: url(""../images/shadow2.png"") no-repeat scroll left bottom transparent;
    border: 0 none;
    width: 100%;
    height: 7px;
    overflow: hidden;
}
.shad2
{
    background: url(""../images/shadow2.png"") no-repeat scroll right bottom transparent;
    border: 0 none;
    width: 100%;
    height: 7px;
    overflow: hidden;
}

.column .dragbox
{
    padding: 6px 4px 0px 4px;
    margin: 0px;
}

.dragbox-content
{
    background: light-dark(var(--global-white-100), var(--global-dark-7));
    min-height: 20px;
    margin: 0px;
    padding: 4px;
    font-size: 12px;
    line-height: 1.5em;
}
.column div.placeholder
{
    background: light-dark(#f0f0f0, var(--global-dark-40));
    border: 3px dashed #2175bc;
    min-height: 100px;
    list-style-type: none;
}

.portlet-header
{
    margin: 0.2em;
    padding-bottom: 4px;
    padding-left: 0.2em;
}
.portlet-header .ui-icon
{
    float: right;
}
.ui-sortable-placeholder
{
    border: 1px dotted black;
    visibility: visible !important;
    height: 50px !important;
}
.ui-sortable-placeholder *
{
    visibility: hidden;
}

.hide
{
    display: none;
}
#button
{
    width: 10em;
    border-right: 1px solid #000;
    padding: 0 0 1em 0;
    margin-bottom: 1em;
    font-family: 'Trebuchet MS' , 'Lucida Grande' , Verdana, Arial, sans-serif;
    background-color: #90bade;
    color: #333;
}

#button ul
{
    list-style: none;
    margin: 0;
    padding: 0;
    border: none;
}

#button li
{
    border-bottom: 1px solid #90bade;
    margin: 0;
    list-style: none;
    list-style-image: none;
}

#button li a
{
    display: block;
    padding: 5px 5px 5px 0.5em;
    border-left: 10px solid #1958b7;
    border-right: 10px solid #508fc4;
    background-color: #2175bc;
    color: #fff;
    text-decoration: none;
    width: 100%;
    cursor: move;
}

html > body #button li a
{
    width: auto;
}
#button li a:hover
{
    border-left: 10px solid #1c64d1;
    border-right: 10px solid #5ba3e0;
    background-color: #2586d7;
    color: #fff;
}
#button li a.selected
{
    border-left: 10px solid #1c64d1;
    border-right: 10px solid #5ba3e0;
    background-color: #2586d7;
    color: #fff;
}
.ui-icon-arrow-4
{
    cursor: move;
}
.ui-icon-minusthick, .ui-icon-close, .ui-icon-pencil
{
    cursor: pointer;
}

.button
{
    margin: 0;
    list-style: none;
    list-style-image: none;
    min-height: 10px;
}

.button a
{
    display: block;
    padding: 5px 5px 5px 0.5em;
    border-left: 10px solid #1958b7;
    border-right: 10px solid #508fc4;
    background-color: #2175bc;
    color: #fff;
    text-decoration: none;
    width: 100px;
    cursor: move;
    min-height: 10px;
}
.column .placeholder .button
{
    height: 100px;
}
.clear
{
    clear: both;
}

.bluebtn {
  background: -moz-linear-gradient(center top , #73AEC9 0pt, #73AEC9 1px, #338AB0 1px, #0571A6 100%) repeat scroll 0 0 transparent;
  border-color: #045A8B;
  color: #FFFFFF !important;
  border-radius: 3px 3px 3px 3px;
  border-style: solid;
  border-width: 1px;
  cursor: pointer;
  font-size: 12px;
  line-height: 1.35;
  margin: 0;
  overflow: visible;
  padding: 3px 10px 2px;
  vertical-align: top;
  width: auto;
}

a.bluebtn:hover {
  text-decoration:none;
}

.bluebtn:hover {
    background: -moz-linear-gradient(center top , #69A0B6 0pt, #69A0B6 1px, #277696 1px, #04608E 100%) repeat scroll 0 0 transparent;
    border-color: #004A73;
}

.assetgroup
{   background-color: light-dark(#EDF2F5, var(--global-dark-30));
    border: 1px solid #7BA9C9;
    font-size: 12px;
    padding: 2px 6px 2px 4px;
	border-radius: 3px 3px 3px 3px;
	margin-left:6px;
	margin-top:4px;
	margin-bottom:4px;
}

.attach
{
    background-color: light-dark(#edf2f5, var(--global-dark-50));
    border: 1px solid #b1c6f5;
    border-color: light-dark(#b1c6f5, var(--global-blue-40));
    border-radius: 3px;
    font-size: 12px;
    padding: 2px 4px 0px 3px;
	margin-left:6px;
	margin-top:4px;
	margin-bottom:4px;
	height: 20px; 
	float: left;
	color: light-dark(var(--global-dark-100), var(--global-white-80));
	font-family:Arial, Helvetica, sans-serif;
}
.attach a
{
    color: light-dark(var(--global-dark-100), var(--global-white-80));
}

.adgroup 
        {
            background-color: #EAEAEA;
            border: 1px solid #CCCCCC;
            border-radius: 3px 3px 3px 3px;
            font-size: 12px;
            margin-bottom: 4px;
            margin-left: 6px;
            margin-top: 4px;
            padding: 2px 6px 2px 4px;   
        }

.btn:focus {
    outline: medium none !important;
}

.btn {
    -moz-border-bottom-colors: none;
    -moz-border-image: none;
    -moz-border-left-colors: none;
    -moz-border-right-colors: none;
    -moz-border-top-colors: none;
    background-color: light-dark(var(--global-neutral-10), #444444);
    ");
        // Dark buttons get a dark-10 border colour and a 6px radius. Light buttons get a
        // Firefox-prefixed gradient, a grey border colour and a text shadow. Browsers that do not
        // understand -moz-linear-gradient show only the flat background-color set above.
        if (darkmode)
        {
            Response.Write(@"
        border-color: var(--global-dark-10);
        border-radius: 6px;
    ");
        }
        else
        {
            Response.Write(@"
        background-image: -moz-linear-gradient(center top , #FFFFFF, #E6E6E6);
        background-repeat: repeat-x;
        border-color: #CCCCCC #CCCCCC #BBBBBB;
        border-radius: 4px;
        text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);
    ");
        }

        // Closes .btn with the shadow, text colour, padding and alignment shared by both modes. It
        // then writes .scanbtn, .btnsave and the focus rule for .showdetails, and opens
        // .showdetails itself.
        Response.Write(@"
    border-style: solid;
    border-width: 1px;
    box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    color: light-dark(#333333, var(--global-white-100)) !important;
    cursor: pointer;
    display: inline-block;
    font-size: 12px;
    line-height: 14px;
    margin-bottom: 0;
    outline: medium none !important;
    padding: 4px 8px;
    position: relative;
    text-align: center;
    vertical-align: middle;
    user-select: none;    
}

.scanbtn
{
	float: left;
    font-size: 11px;
    height: 10px;
    line-height: 11px;
    white-space: nowrap;
}

.btnsave
{
	background: url(""../images/plus.png"") no-repeat scroll left center transparent;
    padding-left: 16px;
}

.showdetails:focus {
    outline: medium none !important;
}

.showdetails
{
    ");
        // Dark gives .showdetails a flat #444444 background. Light sets a grey colour, a
        // Firefox-only gradient, a grey border colour and an inset highlight shadow.
        if (darkmode)
        {
            Response.Write(@"
        background: #444444;
    ");
        }
        else
        {
            Response.Write(@"
        background-color: #F5F5F5;
        background-image: -moz-linear-gradient(center top , #FFFFFF, #E6E6E6);
        background-repeat: repeat-x;
        border-color: #CCCCCC #CCCCCC #BBBBBB;
        box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    ");
        }

        // Closes .showdetails. Its light-dark border-color comes later in the same rule than the
        // light branch's border-color, so it is the one applied. The chunk then writes the .btn
        // hover, active, focus and disabled rules; disabled buttons drop to 0.65 opacity with a
        // default cursor. It ends with .even open.
        Response.Write(@"
    border-radius: 2px 2px 2px 2px;
    border-style: solid;
    border-width: 1px;
    color: light-dark(#333333, var(--global-white-80)) !important;
    border-color: light-dark(var(--global-neutral-20), var(--global-dark-10));
    cursor: pointer;
    display: inline-block;
    font-size: 11px;
    line-height: 13px;
    margin-bottom: 0;
    outline: medium none !important;
    padding: 2px 4px;
    position: relative;
    text-align: center;
    vertical-align: middle;
	text-decoration:none;
}

.showdetails:hover
{
	text-decoration: none !important;
    background-color: light-dark(#E6E6E6, var(--global-dark-30));
}

.smaller{
	font-size: 12px;
	border-radius: 2px 2px 2px 2px;
    line-height: 12px;
	padding: 3px 4px;
}

.btn:hover, .btn:active, .btn.active, .btn.disabled, .btn[disabled] {
    background-color: light-dark(#E6E6E6, var(--global-dark-40));
    color: light-dark(var(--global-nutral-10), var(--global-white-60));
}
.btn:active, .btn.active {
}
.btn:first-child {
}
.btn:hover {
    -moz-transition: background-position 0.1s linear 0s;
    background-color: light-dark(#E6E6E6, var(--global-dark-30));
    background-position: 0 -15px;
    color: #333333;
    text-decoration: none;
}
.btn:focus {
    outline: thin dotted #333333;
    outline-offset: -2px;
}
.btn.active, .btn:active {
    background-color: light-dark(#E6E6E6, var(--global-dark-30));
    background-image: none;
    box-shadow: 0 2px 4px rgba(0, 0, 0, 0.15) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    outline: 0 none;
}
.btn.disabled, .btn[disabled] {
    color: light-dark(var(--global-nutral-10), var(--global-white-60));
    background-color: light-dark(#E6E6E6, var(--global-dark-40));
    background-image: none;
    box-shadow: none;
    cursor: default;
    opacity: 0.65;
}

.even {
    ");
        // Even rows get a dark-30 fill in dark mode and a light grey fill in light mode. The
        // background shorthand also resets any background image on those rows.
        if (darkmode)
        {
            Response.Write(@"
        background: none repeat scroll 0 0 var(--global-dark-30);
    ");
        }
        else
        {
            Response.Write(@"
        background: none repeat scroll 0 0 #F0F0F0;
    ");
        }

        // Closes .even and opens .onlinehelp for its mode-specific colours.
        Response.Write(@"
}

.onlinehelp
{
    ");
        // In dark mode the help badge uses blue-50 with a Firefox gradient from white-100 to
        // blue-50. In light mode it uses a pale blue fill, a blue border and a white-to-grey
        // gradient. Where the -moz gradient is not understood, only the background-color shows.
        if (darkmode)
        {
            Response.Write(@"
        background-color: var(--global-blue-50);
        border: 1px solid var(--global-dark-30);
        background-image: -moz-linear-gradient(center top , var(--global-white-100), var(--global-blue-50));
    ");
        }
        else
        {
            Response.Write(@"
        background-color: #EDF2F5;
        border: 1px solid #0084B4;
        background-image: -moz-linear-gradient(center top , #ffffff, #e6e6e6);
    ");
        }

        // Closes .onlinehelp with its small font and margins, starts the configuration index table
        // styles, and opens the category cell rule.
        Response.Write(@"
    font-size: 9px;
    font-weight:normal;
    padding: 2px 3px 1px 3px;
	border-radius: 4px;
	margin-left:4px;
	margin-top:3px;
	margin-bottom:2px;
}

/*BEGIN MARA*/

/*Configuration window index table*/
#configtable{ /*Main table*/
	font-family:inherit;
	width:inherit;
	border-collapse:collapse;
}

#configtable td{ /*All cells within table*/
	font-size:12px;
	text-align:left;
}

#configtable td.configcategory{ /*Only cells containing category items*/
    ");
        // Category cells in #configtable share the config bar look: a left-running dark gradient,
        // or a tiled topbar.png in light mode.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        background-image:url(../images/topbar.png);
        background-repeat:repeat-x;
    ");
        }

        // Closes the category cell rule and opens the rule for the single top category cell, which
        // gets the same background branch.
        Response.Write(@"
	padding:6px;
	font-weight:bold;
}

#configtable td.configtopcategory{ /*Only the cell containing the top category*/
	");
        // Same dark gradient or tiled topbar.png as the ordinary category cells. The grey bottom
        // border written after the branch applies in both modes.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        background-image:url(../images/topbar.png);
        background-repeat:repeat-x;
    ");
        }

        // A long static chunk covering config links, content cells, scanning credentials,
        // explanation snippets, global form focus, validation and the standard config table.
        // Selectors such as .configexpl and .addnewcred appear twice, and the later declarations
        // win wherever they differ. The credential icons concatenate PathPrefix into five url()
        // values keyed on the title attribute. text-indent: -16000px moves the element's text far
        // off to the left so only the centred icon shows. The chunk ends with #SelectServerTab
        // open.
        Response.Write(@"
	border-bottom:1px solid #b6b6b6;
	border-top:0px solid #DFDFDF;
	padding:6px;
	font-weight:bold;
}

#configtable a:link{ /*Change behavior of config links*/
	color: light-dark(var(--global-blue-60), var(--global-cyan-40));
    text-decoration: none;
}

#configtable a:visited{
	color: light-dark(var(--global-blue-60), var(--global-cyan-40));
    text-decoration: none;
}

#configtable a:hover:not(.btn) {
	color: #FF6600;
    text-decoration: underline;
}

#configtable a:active{
	color: light-dark(var(--global-blue-60), var(--global-cyan-40));
    text-decoration: none;
}

/*Configuration window content window*/

td#configcontenttable{ /*Configuration window content cell*/
	font-family:inherit;
	border-collapse:collapse;
	font-size:12px;
	text-align:left;
	border-width:0px 0px 0px 0px;
	border-style:solid;
	border-color:#b6b6b6;
	border-top-color:#DFDFDF;
	margin-left:5px;
	padding:0px;
}

#withscroll div { /*Add scrollbar to configuration window content cell*/
	height:547px;
	overflow-y:scroll;
}

td.configheader{ /*Header at top of configuration content*/
	background-image:url(../images/topbar.png);
    background-repeat:repeat-x;
	height:25px;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color:#333333;
	padding-left:5px;
	border-bottom:1px solid #b6b6b6;
}

p.configsmallheader{ /*Smaller headers for subcategories within configuration content*/
	background-color:#33a7d3;
	font-size:12px;
	font-weight:bold;
	text-align:left;
	color:#FFFFFF;
	padding:5px;
	margin-bottom:0px;
}



/*Scanning Credentials page within configuration*/
.scanningcredentialstable{ /*Credentials table*/
	font-family:inherit;
	border-collapse:collapse;
	border:1px solid #d6d6d4;
	margin-left:35px;
	margin-top:10px;
}

.scanningcredentialstable td{ /*All cells within table*/
	font-size:12px;
	text-align:left;
	border:0px;
	padding:2px 10px;
	height:35px;
	color:#000000;
}

.scanningcredentialstable tr.problemrow td{ /*Rows with warnings/error messages*/
	background-color:#FFD5D5;
}

.scanningcredentialstable th{ /*Only headers within table*/
	background-color:#e1e2dc;
	font-size:11px;
	text-align:left;
	text-transform:uppercase;
	border:1px solid #d6d6d4;
	padding:2px 10px;
	height:30px;
	color:#000000;
	font-weight:bold;
}

.scanningcredentialstable a:link{ /*Change behavior of ""CHANGE"" links in scanning credentials table*/
	color: #0084B4;
    text-decoration: none;
}

.scanningcredentialstable a:visited{
	color: #0084B4;
    text-decoration: none;
}

.scanningcredentialstable a:hover{
	color: #FF6600;
    text-decoration: underline;
}

.scanningcredentialstable a:active{
	color: #0084B4;
    text-decoration: none;
}

.addnewcred{ /*Add new credential*/
	font-family:inherit;
	border-collapse:collapse;
	border-top:0px;
	border-bottom:1px solid #c2c2c2;
	border-left:1px solid #c2c2c2;
	border-right:1px solid #c2c2c2;
	margin-left:599px;
	margin-top:0px;
}

.addnewcred td{ /*All cells within add new credential table*/
	background-color:#e1e2dc;
	font-size:12px;
	text-align:center;
	padding:2px 10px;
	border:0px;
	width:65px;
	height:35px;
}

/*Configuration content explanation snippets*/
.configexpl{ /*Table housing icon + text*/
	font-family:inherit;
	width:797px;
	border-spacing:0px;
	margin:10px;
	margin-top:12px;
}

.configexpl td.explicon{ /*The icon accompanying the explanation*/
	width:50px;
	background-color:#E4E4E4;
	padding:10px 0px 10px 12px;
	border-radius:10px 0px 0px 10px;
}

.configexpl td.expltext{ /*The explanation text*/
	background-color:#E4E4E4;
	font-size:12px;
	text-align:left;
	color:#444444;
	padding:10px 10px 10px 0px;
	border-radius:0px 10px 10px 0px;
	line-height:20px;
}

.configexpl1{ /*Explanation text without icon*/
	font-family:inherit;
	width:797px;
	margin:10px;
	margin-top:12px;
	background-color:#E4E4E4;
	font-size:12px;
	text-align:left;
	color:#444444;
	padding:10px;
	border-radius:10px;
	line-height:20px;
}

/*EINDE MARA*/

  /*/////////////////////////////////////
 ///            Global Form          ///
/////////////////////////////////////*/

input:focus {
    box-shadow: 0 0 1px 1px #2390FC;
    -webkit-box-shadow: none;  No glow effect on chrome*/
}
select:focus {
    box-shadow: 0 0 1px 1px #2390FC;
    -webkit-box-shadow: none; /* No glow effect on chrome*/
}

.ui-dialog-content  {
    max-height: 500px; /* Firstrun wizard fix */
}
.dummy {
    display: none;
    visibility: hidden;
}
table input {
    padding: 0;
}


  /*/////////////////////////////////////
 ///       Start CONFIGURATION       ///
/////////////////////////////////////*/


  /* Standard Form Popup  */
.loading {
    background: url(../images/loading.gif) center no-repeat;
    position:fixed;
    top: 500px;
    left: 500px;
    width: 300px;
    height: 300px;
    z-index: 999999;
}

form.frmConfigPopup input[type=""text""] {
    float: left;
    margin-bottom: 5px;
     width: 160px;
}
form.frmConfigPopup input[type=""password""] {
    float: left;
    margin-bottom: 5px;
     width: 160px;
}
form.frmConfigPopup select {
    float: left;
    margin-bottom: 1px;
    width: 160px;
}
form.frmConfigPopup input[type=""checkbox""] {
    float: left;
    text-align: left;
    }
form.frmConfigPopup label {
    float: left;
}

.scanblockcontent {
    float: left;
}

/* Validation Form */
span.error {
    display: block;
    width: auto;
    margin-top: 10px;
    border: none;
    background: none;
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
label.verror {
    background: none;
    color: light-dark(var(--global-red-100), var(--global-red-90));
    border: none;
}
input.verror, textarea.verror {
    color: light-dark(var(--global-red-100), var(--global-red-90)) !important;
    box-shadow: 0 0 1px 1px red !important;
}

.ui-dialog-buttonpane .verror {
    max-width: 480px;
    word-wrap: break-word;
}

#dialog2text {
    max-width: 800px;
    display: inline-block;
    white-space: pre-wrap !important;
    word-wrap: break-word;
}


/* Standard config table */
.configtable .lock {
    cursor: default;
}
.configtable select {
    width: 150px;
}
.configtable { 
	font-family:inherit;
	border-collapse:collapse;    	
    float: left;
    text-overflow: ellipsis;
    white-space: nowrap;
	box-shadow: 0 1px 2px #888888;
}

.configtable td{ /*All cells within table*/
	font-size:12px;
	text-align:left;
	border:0px;
    padding: 2px;
	height:18px;
	border: 1px solid #b6b6b6;

}
.configtable tr td form input[type='text'] {
   
    border: none;	  


}
.dataTable tr td form input{ 
    border: none;
}

.configtable .odd{ /*All uneven rows within table*/
	
	
}

.configtable .even{ /*All even rows within table*/
	
}

.configtable tr.problemrow td{ /*Rows with warnings/error messages*/
	background-color:light-dark(var(--global-red-10), var(--global-bordeaux)) !important;
}

.configtable tr.globalrow td {
    background-color: light-dark(var(--global-blue-20), var(--global-blue-30)) !important;
}

.configtable th{ /*Only headers within table*/
background-image:url(../images/topbar.png);
    background-size:600px 23px; /* FIX UPDATE FF */
    height: 18px;
	
	background-position:0 0;
	border-bottom:1px solid #b6b6b6;
	font-size:12px;
	text-align:left;
	color: light-dark(--global-dark-100), var(--global-white-80);
    padding: 2px;
    border: 1px solid #b6b6b6;
}

.configtable a:link { /*Change behavior of ""CHANGE"" links in scanning credentials table*/
	color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}

.configtable a:visited:not(.popup) {
	color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}

.configtable a:not(.btn):hover{
	color: #FF6600;
    text-decoration: underline;
}

.configtable a:active{
	color: light-dark(#0084B4, lightskyblue);
    text-decoration: none;
}
.configtable tr td input{
    display:block; margin: 0 auto;
}
.configtable tr td img{
   display:block; 
}


/* Schedule part */
.ShowSchedule fieldset{
    width: 150px;
    float: left;
    border: none;
}
.ShowSchedule input{
    float: left; 
    margin: 5px; 
}
.ShowSchedule label{
    float: left;  
    margin: 2px;
}

.ShowSchedule select
{
    float: right;
    width: 60px;
    margin: 2px;
}











/*Forms content explanation snippets*/

        form#formAddNewRow input[type=""text""] {
            float: left;
            margin-bottom: 5px;
            width: 70%;
        }
        form#formAddNewRow select {
            float: left;
            margin-bottom: 5px;
            width: 70%;
        }
        form#formAddNewRow input[type=""checkbox""] {
            float: left;
            text-align: left;
            
        }
        form#formAddNewRow label {
            float: left;
            width: 25%;
        }
        .add_row {
            float: right;
            height: 30px;
        }

.addInput input {
    background-color: transparent;
    border: none;
    margin: 0;
    padding: 0;
}
.addInput  select{
    background-color: transparent;
    border: none;
    margin: 0;
    padding: 0;
}


/*Configuration Master */

.configexpl{ /*Table housing icon + text*/
	margin-top:12px;
    float: left;
    background-color:#E4E4E4;
	padding:2px 2px 2px 2px;
	border-radius:10px 10px 10px 10px;
}
.configexplLink {
    float: left;
    width: 36px;
    height: 100%;
    margin: 20px;
    margin-left: 2px;
}
.configexpl p{ /*The explanation text*/
	font-size:12px;
	text-align:left;
	color:#4F4F4F;
	line-height:20px;
}
.configexpl img {
    float: left;
   
}










/* ScanningCredentials.aspx */

.addnewcred{ /*Add new credential*/
	border-bottom:1px solid #c2c2c2;
	border-left:1px solid #c2c2c2;
	border-right:1px solid #c2c2c2;
	margin-top:0px;
    margin-right: 14px;
    float: left;
    display: block;
    width:65px;
	height:25px;
    background-color: #e1e2dc;
    text-align: center;
    padding: 10px 10px 0px 10px;

}

.credentialType {text-indent: -16000px;}
.credentialType[title=""Windows""]{background: url("""+General.PathPrefix()+@"images/Windows16.png"") no-repeat center;}
.credentialType[title=""SNMP""]{background: url("""+General.PathPrefix()+@"images/SNMP16.png"") no-repeat center;}
.credentialType[title=""SSH""]{background: url("""+General.PathPrefix()+@"images/SSH16.png"") no-repeat center;}
.credentialType[title=""VMware""]{background: url("""+General.PathPrefix()+@"images/VMware16.png"") no-repeat center;}
.credentialType[title=""SSHCertificate""]{background: url("""+General.PathPrefix()+@"images/SSHCertificate16.png"") no-repeat center;}

.configTableWrap {
    float: left;
    width: 100%;
    padding-top: 20px;
}
#CredentialsTable_info {
    visibility: hidden;
}



/* CREDENTIALS SORTABLE*/

.CredentialBlock {
    width: 160px;
    display: inline-block;
    vertical-align: top;   
    border-collapse: collapse;
    margin: 0px;
   

}
/*credentials widget*/ 
.litypeimg {
    float: left;
    margin-top: 2px;
}
.CredentialBlock .liText
{
    float: left;
    padding: 0px;
    margin: 0px;
    width:200px;  
    overflow: hidden;
    white-space: nowrap;
    text-overflow: ellipsis;
    font-size: 11px;
    padding-left: 5px;
    padding-top: 2px; 
    font-size: 11px;
    height: 12px;
    padding: 1px;
    display: inline;
    
    
}

li.ui-state-disabled {
    width: 96%;
}
.addCredential {
    float: right;
}
.SortCredentialList li {
    opacity: 1;
    border: none;
}
.SortCredentialList { list-style-type: none; margin: 0; padding: 0; }
.SortCredentialList li {  height: 10px; }
.SortCredentialList li span { position: absolute; margin-left: -12px; }
.SortCredentialList li:not(.ui-state-disabled):hover 
{
   background-color: light-dark(#FBEC88, var(--global-dark-40)); 
    
}
.SortCredentialList li:not(.ui-state-disabled) {
    cursor: move;
}
.liDelete {
    float: right;
    margin-left: 10px;
}
.CredentialBlock img
{
    float: left;
    display:block;
}
.liDelete {
    float: right;
    margin-left: 10px;
}
.CredentialBlock ul li
{
    height: 10px;    
    padding: 3px;
  
   
}
.CredentialBlock h5 {
    text-align: center;
    text-transform: uppercase;
    padding-top: 2px;
    padding-right: 10px;
    padding-bottom: 2px;
    padding-left: 10px;
    margin: 0px;        
    background-image: url(""../images/bgtop.png"");
    border-bottom: 1px solid #CCCCCC;   
    border-top: 0 none;
    font-size: 10px;
    font-weight: bold;
}
.removeIpRange {
    float: right;
}.removeDomain {
     float: right;
 }
.moveDown {
    float: right;
}
.moveUp {
    float: right;
}












/* SELECT Table popup */
.selecttable {
    cellspacing: 0;
    cellpadding: 0;
    border: none;
    padding: 0;   
	border-spacing: 0;
    width: 100%;
}
.selecttable tr {
    cursor: pointer;
    height: 12px;   
}

.selecttable tr.selected {
    background: Highlight;
    color: HighlightText;
}





  /*/////////////////////////////////////
 ///      Config/ScanServer.aspx     ///
/////////////////////////////////////*/



.selectedServertab {
    color: light-dark(var(--global-red-100), var(--global-red-90));
}
.selectedServertab a
{
    color: light-dark(var(--global-red-100), var(--global-red-90));
}



#configtable td.active{
	background-color:#e1f3f8;
}
#configtable td.active a{
	color: #FF6600;
    text-decoration: underline;
}



        .dataTables_info {
            visibility: hidden;
            display: none;
        }
        .scanningcredentialstable {
            min-width: 200px;
        }

        #frmServerOptions fieldset {           
            float: left;
        }
         .scanningblock {
             float: left;
             padding-right: 25px;
            
         }
    
.ui-dialog {
    border-top: none;
    padding: 0px;
}
#SelectServerTab {
    margin-top: 5px;
    float: left;
    border-bottom: 1px solid #CCCCCC;
    border-color: light-dark(#CCCCCC, var(--global-dark-50));
    ");
        // The server tab strip is 23px high in dark mode and 21px in light mode. The only
        // difference between the branches is this height.
        if (darkmode)
        {
            Response.Write(@"
        height: 23px;
    ");
        }
        else
        {
            Response.Write(@"
        height: 21px;
    ");
        }

        // Closes #SelectServerTab and opens .box_top, the title strip of dashboard boxes. Its
        // height and line-height are both 26px, which centres a single line of text vertically.
        Response.Write(@"
}

/* DIALOG CUSTOMALERT */
#DialogLoader2 span {
    white-space: nowrap;
}



/* Default.aspx */

.box_top
{
    height: 26px;
    line-height: 26px;
    ");
        // Dark draws a complete border with 3px rounded top corners and a dark-50 bottom edge.
        // Light uses the PathPrefix-based boxb.png with left and right borders only.
        if (darkmode)
        {
            Response.Write(@"
        background: var(--global-dark-20);
        border: 1px solid var(--global-neutral-80);
        border-top-left-radius: 3px;
        border-top-right-radius: 3px;
        border-bottom: 1px solid var(--global-dark-50);
    ");
        }
        else
        {
            Response.Write(@"
        background: url(" + General.PathPrefix() + @"images/boxb.png) repeat-x;
        border-left: 1px solid #D4D2D2;
        border-right: 1px solid #D4D2D2;
    ");
        }

        // Closes .box_top with overflow: hidden, then writes widget, drag cursor, save button,
        // event header and config master table rules. Each custom cursor names a .cur file and
        // then falls back to move, since CSS requires a keyword after any cursor URL. The chunk
        // ends with .tabheader open.
        Response.Write(@"
    overflow: hidden;
}

.box_top div {
    float: left;
    width: 20px;
    height: 20px;
    margin-top: 5px;
}
.box_top span {
    float: left;
    max-width: 66%;
    max-height: 30px;
     overflow: hidden;
     white-space: nowrap;
    text-overflow: ellipsis;
}
.box_top span img
{
    margin-top: 5px;
    margin-right: 5px;
}
.box_top img
{
    top: 0px;    
}       
        #body
        {
            background: #333333;
            width: 100%;
        }
        .main
        {
            float: left;
            width: 100%;
        }
        .drop
        {
            border: 1px dotted black;
            margin: 7px 0px;
            width: 100%;
        }
        .widgets
        {
            float: left;
            margin: 11px 0px;
            width: 120px;
        }
        #listDiv
        {
            margin-top: -15px;
            width: 600px;
        }
        #navlist li
        {
            display: inline;
            list-style-type: none;
            padding-right: 20px;
        } 
        .drag a, .drag img {
            /*cursor: url(../images/openhand.cur) , move !important;*/
            cursor: url(../images/openhand.cur), move !important;
        }
        .ui-draggable-dragging a, .ui-draggable-dragging img {
            cursor: url(../images/closedhand.cur), move !important;
        }
        .drag a:active {
             cursor: url(../images/closedhand.cur), move !important;
        }
        
        
.widgetssavebutton {
    background: url(../images/save11.gif) no-repeat left;
    background-color: light-dark(#F5F5F5, #444444);
    background-image: url(../images/save11.gif) no-repeat left;
    background-repeat: no-repeat;
    background-position: 5px 7px;
    border-color: light-dark(#BBBBBB, var(--global-dark-40));
    border-radius: 4px 4px 4px 4px;
    border-style: solid;
    border-width: 1px;
    box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
    cursor: pointer;
    display: inline-block;
    font-size: 12px;
    line-height: 14px;
    margin-bottom: 0;
    outline: medium none !important;
    padding: 4px 8px 4px 20px;
    position: relative;
    text-align: center;
    text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);
    vertical-align: middle;
    color: light-dark(#0084B4, var(--global-white-80));
}

.widgetssavebutton:hover {
    color: light-dark(var(--global-dark-100), var(--global-white-100));
}

/* EVENTHEADER OVERFLOW */
.eventheader {
    white-space: nowrap;
    text-overflow: ellipsis;
    overflow: hidden;
}
.eventheader, .eventheaderchild {
    width: 100%;
    float: left;
}
.eventheaderchild > div {
    float:left;
}
.eventheaderchild > div:first-child {
    padding-top: 1px;
    width:12px;
    margin-left:4px;
    padding-right: 2px;
}


        .sml {
            white-space: nowrap;
        }
        a {
            white-space: nowrap;
        }
        #minwidth {
	min-width: 1000px;
    width: 100%;
    float: left;
    
}
#MenuLeftBuffer {
	width: 130px;
	height: 500px;
	float: left;
}



/* Configmaster */



        .configtable {
            background-color: light-dark(--global-white-100, global-dark-0);
        }

        .configtable td {
            cursor: default;
        }
        .configtable td[title=""Click to edit""]:hover {
            color: #FF6600;
            cursor: text;
        }

        .configtable tbody tr:nth-child(2n) td {
            background: light-dark(#f0f0f0, var(--global-dark-30));
        }
        
        .configtable tbody tr:nth-child(2n).selectedrow td {
            background-color: HighLight; 
            color: HighLightText; 
        }
        
        .configtable select {
            width:100px;font-size:10px;
        }
        
        .configtable label.verror {
            position: absolute;
            border: 1px dashed red;
            background-color: white;
            margin-top: 5px;
            padding: 3px;
            z-index: 800;
        }
        .configtable form
        {
            margin: 0px;
            padding: 0px;
            border: 0px;
            top: 0px;           
            float: left;
            width: 100%;
            height: 100%;
            
                              
        }
        .configtable label.tooltip {
            position: absolute;     
            
            border: 1px dashed grey;
            background-color: yellow;
            color: black;           
           
             margin-top: 5px;
         
            padding: 3px;
            z-index: 799;            
            opacity: 0.8;
            
            
        }

        
        
        
        
        .configtable .sorting {
            cursor: pointer;           
            -webkit-touch-callout: none;
        -webkit-user-select: none;
        -khtml-user-select: none;
        -moz-user-select: none;
        -ms-user-select: none;
        user-select: none;

        }
        .configtable .sorting_asc {
                       cursor: pointer;           
            -webkit-touch-callout: none;
        -webkit-user-select: none;
        -khtml-user-select: none;
        -moz-user-select: none;
        -ms-user-select: none;
        user-select: none; 
        }
          .configtable .sorting_desc {
                        cursor: pointer;           
            -webkit-touch-callout: none;
        -webkit-user-select: none;
        -khtml-user-select: none;
        -moz-user-select: none;
        -ms-user-select: none;
        user-select: none;
        }

        




        /* TOP BAR */

        #navigationTop {
            position: fixed;
            top: 0px;
            left: 0px;
            background-image: url(""../images/topbar.png"");
            background-repeat: repeat-x;
            height: 40px;
            width: 100%;
            z-index: 900;
            
        }
        #navigationTopContent {
            height: 30px;
            width: 100%;
            position: fixed;
            top: 0px;
            left: 0px;
        }

.tabheader {
    background-color: light-dark(var(--global-white-100), var(--global-dark-40));
    border: 1px solid #B6B6B6;
    border-color: light-dark(#B6B6B6, var(--global-dark-50));
    border-top: none;
    z-index: 300; 
    font-size:12px;
    font-weight:bold;
    text-align:left;
    padding:6px 5px;	
    width: 100%;
	display:table-cell;
    left: 0px;
    position: static;
    border-right: none;
    height: 16px;
    top: 0px;
    ");
        // Only light mode adds the topbar.png image to .tabheader. In dark mode, the
        // background-color pair earlier in the rule is all that paints it.
        if (!darkmode)
        {
            Response.Write(@"
        background-image:url(../images/topbar.png);
        background-repeat:repeat-x;
    ");
        }
        // Closes .tabheader and writes .configheader, which is display: none here and so shows
        // only if other code changes its display. It also writes the fixed top bar, the left menu
        // and the user details popup, up to its border colour.
        Response.Write(@"
}

.configheader {
   
    position: fixed;
    top: 37px;
    left: 150px;
    background-color: white;
    border: 1px solid #B6B6B6;
    border-top: none;
    z-index: 300; 
    height:17px;
    font-size:12px;
    font-weight:bold;
    text-align:left;

    padding:5px 5px;	
    width: 100%;
    display: none;
}


/* MAIN */
    .grtop {
	width: 100%;
	position:absolute;
	position: fixed;
    top: 0;
	z-index:98;
	min-width: 950px;
	padding: 0px;
	  margin: 0px;
    }
    
        /* MENU LEFT*/
    #navLeft {
	width: inherit;
	position: fixed;
		left: 0px;
	background-color:  var(--global-neutral-10);
	z-index:900;
	width: 130px;
    }

    #userdetailsdiv {
        background: light-dark(var(--global-white-100), var(--global-dark-30));
        position: absolute;
        text-align: left;
        z-index: 1002;
        width: 350px;
        height: 125px;
        padding: 16px 16px 0px 16px;
        font-family: 'Inter';
        font-style: normal;
        font-weight: 400;
        color: light-dark(var(--global-neutral-100), var(--global-white-100));
        border: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-30), var(--global-neutral-80));
        ");
        // The user details popup gets a soft grey drop shadow only in light mode. In dark mode it
        // is outlined by its border alone.
        if (!darkmode)
        {
            Response.Write(@"
            box-shadow: 0px 10px 30px rgba(176, 178, 181, 0.2);
        ");
        }
        // Closes #userdetailsdiv and writes its inner layout. The divider width of 382px equals
        // the popup's 350px plus 16px padding on each side, and its -16px margins run it edge to
        // edge. The actions bar is 366px wide plus 16px left padding, which also totals 382px.
        // Widget tables and the shared pager buttons follow.
        Response.Write(@"
        border-radius: 6px;
        overflow-x: hidden;
        overflow-y: auto;
    }

    #userdetailsdiv > form > * {
        float: left;
    }
    .userdetailsDivider {
        height: 0px;
        border-top: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-30), var(--global-neutral-80));
        margin: 12px -16px;
        width: 382px;
        float: left;
    }
    #userdetailsdiv label {
        margin-right: 20px;
    }
    .userdetailsActions {
        margin: 14px 0px 0px -16px;
        padding: 12px 0px 12px 16px;
        background: light-dark(var(--global-neutral-10), var(--global-dark-20));
        width: 366px;
    }
    .userdetailsButton {
        padding: 5px 8px;
        background: light-dark(var(--global-neutral-10), var(--global-dark-10));
        border: 1px solid var(--global-neutral-60);
        border-color: light-dark(var(--global-neutral-60), var(--global-dark-40));
        border-radius: 4px;
        color: light-dark(var(--global-neutral-80), var(--global-white-80)) !important;
        float: left;
        margin-right: 8px;
        margin-bottom: 8px;
    }
    .userdetailsButton:hover {
        text-decoration: none;
        background: light-dark(var(--global-neutral-30), var(--global-dark-30));
        color: light-dark(var(--global-neutral-80), var(--global-white-80));
    }
    #custlogout {
        padding: 5px 8px;
        background: light-dark(var(--global-neutral-90), var(--global-white-100));
        border-radius: 4px;
        color: light-dark(var(--global-white-100), var(--global-dark-10));
        float: left;
    }
    #custlogout:hover {
        text-decoration: none;
        background: light-dark(var(--global-neutral-100), var(--global-white-80));
    }
    
    /* WIDGET IP LOCATION BUGFIX */
         .iploctable td{  
       white-space: normal;
             vertical-align: top;
    }
    .iploctable{
    table-layout:fixed;
	border-collapse: collapse;
    }
        .iploctable td a{     
    white-space: normal;
      word-wrap: break-word;
    }
.iploctable td img
{
    margin-top: 5px;
  
    }
    
    /* WIDGET SECURITY LAYOUT PERFORMANCE FIX*/
      .secrsstable td{  
    overflow: hidden;
    text-overflow: ellipsis;
  
    }
    .secrsstable{
    table-layout:fixed;
	border-collapse: collapse;
    }
    
    .secfeeddate {
        color: grey;
        font-size: 10px;
        float: right;
    }
    
        /* WIDGET  widget2table BUGFIX */
.widget2table td{  

    white-space: normal;
    vertical-align: top;
}
    
    .widget2table td a{     
    white-space: normal;
        word-wrap: break-word;
    }
.widget2table td img
{
    margin-top: 5px;
  
    }
    .widget2table{
    table-layout:fixed;
	border-collapse: collapse;
    }
    
    
    .twitt a {
       
       
   }
   .twitat {
       color: #999999;
   }
   .twitat:hover
   {
       text-decoration: none;
       color: #767676;
   }

   .twitt a:hover>.twitat {
       color: #767676;
        text-decoration: none;
   }
   .twitt {
       border-bottom: 1px solid #cfcfcf;
       min-height: 40px;
       
   }
   a.twituser {
          font-size: 14px;
        line-height: 16px;
       font-weight: bold;
       color: black;
   }
    
    /* prevbtn & nextbtn */
    
    a.prevbtn, a.nextbtn, .paginate_button.previous, .paginate_button.next {
        text-decoration: none;
       -moz-border-bottom-colors: none;
        -moz-border-left-colors: none;
        -moz-border-right-colors: none;
        -moz-border-top-colors: none;
        background-color: light-dark(var(--global-neutral-10), #444444);
        ");
        // The pager buttons repeat the .btn branch: a dark border and 6px radius, or the light
        // gradient, grey border colours and text shadow.
        if (darkmode)
        {
            Response.Write(@"
            border-color: var(--global-dark-10);
            border-radius: 6px;
        ");
        }
        else
        {
            Response.Write(@"
            background-image: -moz-linear-gradient(center top , #FFFFFF, #E6E6E6);
            background-repeat: repeat-x;
            border-color: #CCCCCC #CCCCCC #BBBBBB;
            border-radius: 4px;
            text-shadow: 0 1px 1px rgba(255, 255, 255, 0.75);
        ");
        }
        // The border-radius of 4px written after the branch comes later in the same rule, so it
        // replaces the 6px dark radius and pager buttons end up with 4px corners in both modes.
        // This chunk also makes .unicodefont:not(#foo) beat plain .unicodefont, since :not(#foo)
        // adds ID-level specificity. It ends inside #infoBalloon.
        Response.Write(@"
        border-image: none;
        border-radius: 4px 4px 4px 4px;
        border-style: solid;
        border-width: 1px;
        box-shadow: 0 1px 0 rgba(255, 255, 255, 0.2) inset, 0 1px 2px rgba(0, 0, 0, 0.05);
        cursor: pointer;
        display: inline-block;
        font-size: 12px;
        line-height: 12px;
        margin-bottom: 0;
        outline: medium none !important;
        padding: 4px 5px 3px 6px;
        position: relative;
        text-align: center;
        vertical-align: middle;
        white-space: nowrap;
        font-weight: bold;
        margin-top: -4px;
    }
    
    a.prevbtn img, a.nextbtn img {
        margin-top: -9px;
    }
    
    @supports (-ms-ime-align:auto) {
        a.prevbtn img, a.nextbtn img { margin-top: -2px; } /* Edge */
    }
    
    a.prevbtn:hover, a.nextbtn:hover {
        background-color: light-dark(#E6E6E6, var(--global-dark-40));
        text-decoration: none;
    }
    
    a.prevbtn.disabled, a.nextbtn.disabled {
        background-color: light-dark(#E6E6E6, var(--global-dark-40));
        box-shadow: none;
        cursor: default;
        opacity: 0.65;
    }
    
    a.prevbtn.disabled:hover, a.nextbtn.disabled:hover {
        cursor: default;
    }
    
    html.noscroll
    {
        position: fixed; 
        overflow-y: scroll;
        width: 100%;
    }
    
    .unicodefont {
        font-family: Lucida Sans Unicode, Arial Unicode MS, Arial;
    }
    .unicodefont:not(#foo) {
        font-family: Arial,sans-serif;
    }
    
    #infoBalloon ul{
        margin-left: 20px;
        padding: 0px;
    }
    #infoBalloon {
        max-width: 300px; 
        position: fixed; 
        z-index:1001; 
        background-color: light-dark(var(--global-white-100), var(--global-dark-30)); 
        border-radius: 5px;
        ");
        // The info balloon border and shadow use dark variables in dark mode and light greys in
        // light mode.
        if (darkmode)
        {
            Response.Write(@"
            border: 1px solid var(--global-dark-40);
            box-shadow: 2px 2px 6px var(--global-dark-10);
        ");
        }
        else
        {
            Response.Write(@"
            border: 1px solid #DFDFDF;
            box-shadow: 2px 2px 6px #C2C2C2;
        ");
        }
        // Closes #infoBalloon, then writes pasted Word paragraph margins, multi-file upload labels
        // and the notification dropdown panels. The -webkit-min-device-pixel-ratio media query
        // matches only WebKit-based browsers, so only those move the file input far off-screen.
        // The chunk stops inside the rule for the dismiss and close icons.
        Response.Write(@"
    }
	
	 p.MsoNormal, li.MsoNormal, div.MsoNormal
	{
	    margin:0cm;
	    margin-bottom:.0001pt;
	}

    p.MsoListParagraph, li.MsoListParagraph, div.MsoListParagraph
	{
	    margin-top:0in;
	    margin-right:0in;
	    margin-bottom:0in;
	    margin-left:.5in;
	    margin-bottom:.0001pt;
	}
	
	.MultiFile-label a {
	    background: url(""../images/delete16.png"") no-repeat;
        text-indent: -9999px;
	    width: 16px;
	    height: 16px;
	    display: block;
	    overflow: hidden;
	    float: left;
	    margin-right: 5px;
	    margin-top: 5px;
	    margin-left: 5px;
        opacity: 0.80;
	}
    
    .MultiFile-label a:hover {
        opacity: 0.90;
    }
    
    .MultiFile-label span {
        display: block;
        background-color: light-dark(#edf2f5, var(--global-dark-50));
        border: 1px solid #b1c6f5;
        border-color: light-dark(#b1c6f5, var(--global-blue-40));
        border-radius: 3px;
        color: light-dark(var(--global-dark-100), var(--global-white-80));
        font-family: Arial,Helvetica,sans-serif;
        font-size: 12px;
        padding: 4px 5px 0 4px;
        height: 20px;
        max-width: 250px;
        white-space: nowrap;
        text-overflow: ellipsis;
        overflow: hidden;
    }

    .MultiFile-label {
        margin-top: 5px;
    }    

    .MultiFile-label:last-child {
        margin-bottom: 5px;
    }
    
    .MultiFile-label span b {
        font-weight: 100;
        overflow: hidden;
        text-overflow: ellipsis;
        max-width: 175px;
        white-space: nowrap;
        margin-left: 3px;
    }
    
    @media screen and (-webkit-min-device-pixel-ratio:0)
    { 
        .MultiFile-applied {
            position: absolute;
            top: -10000000px;
        }
    }

    /* helpdesk notifications */
a.notifications, a.unassignedtickets, a.eventreminders, a.warningsFeaturesInfo, a.scanservernotifications
    {
        text-decoration: none;
    }

    .notifications > span, .unassignedtickets > span, .eventreminders > span, .warningsFeaturesInfo > span, .scanservernotifications > span
    {
        padding: 3px 5px;
        border-radius: 100px;
        margin: 0px 2px;
        font-weight: 500;
        font-size: 10px;
        display: inline-block;
        line-height: 10px;
        background-color: light-dark(#c9362c, #F87B72);
        color: light-dark(var(--global-white-100), var(--global-dark-0));
    }

    #notifications, #unassignedtickets, #eventreminders,  #scanservernotifications, #licensewarnings
    {
        z-index: 1001;   
        position: relative;
        vertical-align: top;
        width: auto;
    }

    #notifications table, #unassignedtickets table, table, #eventreminders table, #scanservernotifications table, #licensewarnings table
    {
        border-collapse: collapse;
    }

    #notificationsdiv, #unassignedticketsdiv, #eventremindersdiv, #scanservernotificationsdiv, #licensewarningsdiv
    {
        list-style: none;
        min-width: 390px;
        max-width: 450px;        
        top: 55px;
        border: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-60), var(--global-neutral-80));
        box-shadow: 0px 10px 30px rgba(176, 178, 181, 0.2);
        border-radius: 6px;
        background-color: light-dark(var(--global-neutral-20), var(--global-dark-10));
        font-family: 'Inter';
        font-style: normal;
        font-weight: 400;
        color: var(--global-neutral-100);
        user-select: none;
        z-index: 100;
        right: 10px;
        overflow-y: auto;
        overflow-x: hidden;
        position: fixed;
    }

    #eventremindersdiv {
        min-width: 420px;
        width: 438px;
    }
    
    #unassignedticketsdiv > div
    {
        max-height: 430px;
    }
        
    #notificationsdiv > div, #unassignedticketsdiv > div, .widgettasksdiv > div
    {
        overflow-y: auto;
        overflow-x: hidden;
    }

    #notificationsdiv > p, #unassignedticketsdiv > p, #eventremindersdiv p, .widgettasksdiv p, #licensewarningsdiv p
    {
        margin: 0;
        padding: 5px;
        border-bottom: 1px solid var(--global-neutral-30);
        border-color: light-dark(var(--global-neutral-30), var(--global-dark-50));
        font-weight: bold;
    }

    #notificationsdiv > p:not(.rightmenuitemarrow), #unassignedticketsdiv > p:not(.rightmenuitemarrow), #eventremindersdiv p:not(.rightmenuitemarrow), #licensewarningsdiv p:not(.rightmenuitemarrow), #scanservernotificationsdiv p:not(.rightmenuitemarrow) {
        padding: 10px 16px;
        background: light-dark(var(--global-white-100), var(--global-dark-30));
        font-size: 12px;
        font-weight: 600;
        border-top-left-radius: 6px;
        border-top-right-radius: 6px;
        margin-top: -1px;
        color: light-dark(var(--global-neutral-90), var(--global-white-100));
        margin-bottom: 0px;
    }

    #notificationsdiv tr td, #unassignedticketsdiv tr td, #eventremindersdiv tr td, #scanservernotificationsdiv tr td, #licensewarningsdiv tr td {
        background: light-dark(var(--global-white-100), var(--global-dark-40));
    }
    #notificationsdiv > div > table, #unassignedticketsdiv > div > table, #eventremindersdiv > div > table, #scanservernotificationsdiv table, #licensewarningsdiv > div table {
        border-collapse: separate; 
        border-spacing: 0 2px;
        padding: 8px;
    }
    #notificationsdiv td:first-child, #unassignedticketsdiv td:first-child, #eventremindersdiv td:first-child, #scanservernotificationsdiv td:first-child, #licensewarningsdiv td:first-child {
        border-top-left-radius: 4px;
        border-bottom-left-radius: 4px;
        padding-left: 12px;
        padding-right: 10px;
    }
    #notificationsdiv td:last-child, #unassignedticketsdiv td:last-child, #eventremindersdiv td:last-child, #scanservernotificationsdiv td:last-child, #licensewarningsdiv td:last-child {
        border-top-right-radius: 4px;
        border-bottom-right-radius: 4px;
        padding-right: 12px;
    }
    #notificationsdiv td, #unassignedticketsdiv td, #eventremindersdiv td, #scanservernotificationsdiv td, #licensewarningsdiv td {
        padding-top: 12px;
        padding-bottom: 12px;
    }
    #notificationsdiv table *, #unassignedticketsdiv table *, #eventremindersdiv table *, #scanservernotificationsdiv table *, #licensewarningsdiv table * {
        color: light-dark(var(--global-neutral-80), var(--global-white-80));
        font-weight: 400;
    }
    #notificationsdiv table b, #unassignedticketsdiv table b, #eventremindersdiv table b, #scanservernotificationsdiv table b, #licensewarningsdiv table b {
        color: light-dark(var(--global-neutral-100), var(--global-white-100));
        font-weight: 600;
    }
    #eventremindersdiv .snoozeevent, #licensewarningsdiv a, #scanservernotificationsdiv a {
        padding: 5px 8px;
        background-color: light-dark(var(--global-neutral-10), #444444);
        border: 1px solid var(--global-neutral-60);
        border-color: light-dark(var(--global-neutral-60), var(--global-dark-10));
        border-radius: 6px;
        color: light-dark(var(--global-neutral-80), var(--global-white-100)) !important;
        float: left;
        margin-right: 8px;
    }
    #eventremindersdiv .snoozeevent:hover, #licensewarningsdiv a:hover, #scanservernotificationsdiv a:hover {
        text-decoration: none;
        background-color: light-dark(var(--global-neutral-30), var(--global-dark-30));
        color: light-dark(var(--global-neutral-80), var(--global-white-60));
    }
    #eventremindersdiv img.dismissevent, #eventremindersdiv img.checkevent, #notificationsdiv img.notificationcheck, #licensewarningsdiv img.closeFeatureInfo, #licensewarningsdiv img.closeLocalInstallationNotification {
        float: right;
        opacity: 0.9;
        cursor: pointer;
        ");
        // Dismiss, check and close icons inside the notification panels are inverted only in dark
        // mode, so dark glyphs stay visible on dark rows.
        if (darkmode)
        {
            Response.Write(@"
            filter: invert(1);
        ");
        }
        // Closes the icon rule and writes hover opacity, snooze controls, empty-state rows,
        // coloured dots and notification border classes. The tick and bell icons put PathPrefix
        // inside single-quoted url() values, and background-size: 12px sets their width to 12px
        // with height kept in proportion. The chunk then opens textarea.
        Response.Write(@"
    }
    #eventremindersdiv img.dismissevent:hover, #eventremindersdiv img.checkevent:hovert, #notificationsdiv img.notificationcheck:hover, #licensewarningsdiv img.closeFeatureInfo:hover, #licensewarningsdiv img.closeLocalInstallationNotification:hover {
        opacity: 0.7;
    }
    #eventremindersdiv .snoozeselect {
        background: light-dark(var(--global-white-100), var(--global-dark-30));
        border: 1px solid var(--global-neutral-60);
        border-color: light-dark(var(--global-neutral-60), var(--global-dark-40));
        border-radius: 4px;
        padding: 5px 8px;
        height: 27px;
    }
    #noEventsRow td, #noUnassignedTicketsRow td, #noNotificationsRow td, #noInstallationStatusesTable td, #noInstallationStatusAlertsRow td {
        background: transparent !important;
        padding: 8px 16px 10px 16px;
    }
    #noEventsRow div, #noUnassignedTicketsRow div, #noNotificationsRow div, #noInstallationStatusesTable div, #noInstallationStatusAlertsRow div {
        text-align: center;
        color: var(--global-neutral-80);
    }
    #noEventsRow div b, #noUnassignedTicketsRow b, #noNotificationsRow div b, #noInstallationStatusesTable div b, #noInstallationStatusAlertsRow div b {
        color: light-dark(var(--global-neutral-90), var(--global-white-100));
    }
    #noEventsRow td img, #noUnassignedTicketsRow img, #noNotificationsRow img, #noInstallationStatusesTable img, #noInstallationStatusAlertsRow img {
        margin-bottom: 8px;
    }
    .coloredDot {
        font-size: 6px;
        width: 8px;
        height: 8px;
        border-radius: 5px;
        display: inline-block;
        margin: 4px 0px 0px 4px;
    }

    td.NotificationBorderWarning {
        border: 0px solid var(--global-orange-50-base); 
        border-radius: 4px; 
        border-left-width: 4px;
        padding-top: 6px;
        background-color: white;
    }
    td.NotificationBorderInfo {
        border: 0px solid var(--global-cyan-50); 
        border-radius: 4px; 
        border-left-width: 4px;
        padding-top: 6px;
        background-color: white;
    }
    td.NotificationBorderError {
        border: 0px solid var(--global-red-50-base); 
        border-radius: 4px; 
        border-left-width: 4px;
        padding-top: 6px;
        background-color: white;
    }

    #notificationsdiv table tr:not(:last-child) td, #unassignedticketsdiv table tr:not(:last-child) td, #eventremindersdiv table tr:not(:last-child) td, #scanservernotifications div table tr:not(:last-child) td, .widgettasksdiv table tr:not(last-child) td, #licensewarnings div table tr:not(:last-child) td
    {
        border-bottom: solid 1px lightgrey;
        border-color: light-dark(lightgrey, var(--global-dark-40));
        vertical-align: top;
    }

    #notificationsdiv table tr > td div
    {
        margin-bottom: 3px;
        width: 100%;
    }

    #licensewarnings dl , 
    #serverErrorDetails dl, 
    #cloudConfigErrorDetails dl, 
    #aboveassetlimitdetails dl {
        margin: 0px;
    }
    #licensewarnings dd , 
    #serverErrorDetails dd, 
    #cloudConfigErrorDetails dd, 
    #aboveassetlimitdetails dd> {
        margin: 8px 0px 8px 5px;
    }
    #licensewarnings b, 
    #serverErrorLinks b, 
    #cloudConfigErrorLinks b {
        color: #000000;
    }
    
    .snoozeselect 
    {
        font-size: 12px;
        height: 24px;
        vertical-align: middle;
    }
    .snoozeselect, .snoozeevent, .dismissevent 
    {
        display: inline-block;  
    }
    .dismissevent b
    {
        padding-left: 14px;
        background: url('" + General.PathPrefix() + @"images/tick.png') no-repeat;
        background-size: 12px; 
    }
    .snoozeevent b
    {
        padding-left: 14px;
        background: url('" + General.PathPrefix() + @"images/bell.png') 0px 1px no-repeat;
        background-size: 12px;  
    }
    .stoppropagation {
        color: light-dark(var(--global-dark-100), var(--global-white-100));
        white-space: normal;
    }
    .stoppropagation:hover{
        color: light-dark(var(--global-dark-100), var(--global-white-100));
        text-decoration: none;
    }

    #frmusersettings
    {
        font-family: 'Inter';
        font-style: normal;
        font-weight: 400;
        color: light-dark(var(--global-neutral-100), var(--global-white-100));
    }
    
    /* DEPLOYMENT */
    
    /* GENERAL */
textarea
{
    resize: none;
    font: -webkit-small-control;
    font-family: Arial, sans-serif;
    font-size: 12px;
    color: light-dark(var(--global-neutral-60), #dddddd);
    ");
        // Textareas get a 2px inset border in both modes, with a dark-50 colour in dark mode and a
        // light grey in light mode.
        if (darkmode)
        {
            Response.Write(@"
        border: 2px var(--global-dark-50) inset;
    ");
        }
        else
        {
            Response.Write(@"
        border: 2px rgb(238, 238, 238) inset;
    ");
        }
        // Closes textarea and writes icon, config and deployment layout rules up to .topBar.
        // .executeNow.disabledBtn:hover is declared twice, and the second has !important on its
        // background, so it overrides the first.
        Response.Write(@"
}

.icon
{
    width: 10px;
    height: 10px;
    padding-top: 2px;
    margin-right: 2px;
}

.icon2
{
    padding-top: 2px;
    margin-right: 1px;
}

.configtable .noHover:hover {
    text-decoration: none;
}

.infoIcon {
    margin-left: 5px;
    position: relative;
    top: 6px;
}

.executeNow.disabledBtn:link {
    color: rgb(167, 167, 167);
}

.executeNow.disabledBtn:visited {
    color: rgb(167, 167, 167);
}

.executeNow.disabledBtn:hover {
    color: rgb(167, 167, 167);
    text-decoration: initial;
    background: #E6E6E6;
}

.executeNow.disabledBtn:active {
    box-shadow: none !important;
}

.executeNow.disabledBtn:hover {
    background: #F5F5F5 !important;
}


.oddEvenTable tr:nth-child(even){
    background: light-dark(var(--global-neutral-10), var(--global-dark-30))
}

/* DEPLOYMENT */

.leftContent
{
    width: 392px;
    float: left;
    background-image: url(""../images/arrowup.png"");
    background-repeat: no-repeat;
    margin-top: 15px;
}

.leftContent table
{
    border: none;
    overflow: hidden;
}
.leftContent table th
{
    border-top: 0px;
}

.leftContent table td
{
    overflow: hidden;
    text-overflow: ellipsis;
    white-space: nowrap;
}

#rightContent
{
    padding: 6px 15px 20px 15px;
    border-bottom: 1px solid #B6B6B6;
    border-left: 1px solid #B6B6B6;
}

#leftPanel
{
    width: 381px;
}

.topBar
{
    ");


        // The deployment .topBar follows the config bar pattern: a gradient with dark-30 borders,
        // or a tiled topbar.png with grey borders in light mode.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);
        border-bottom: 1px solid var(--global-dark-30);
        border-top: 1px solid var(--global-dark-30);
    ");
        }
        else
        {
            Response.Write(@"
        background-image: url(../images/topbar.png);
        background-repeat: repeat-x;
        border-bottom: 1px solid #b6b6b6;
        border-top: 1px solid #b6b6b6;
    ");
        }

        // Closes .topBar and writes deployment tables, schedule tabs, day and time pickers,
        // security options and ticket badges. #packageTbl uses table-layout: fixed, so its column
        // widths come from set widths rather than from cell content. The chunk ends inside
        // "table.configtable th" after background-image: none and border: none.
        Response.Write(@"
    overflow: hidden;
    
    height: 20px;
    font-size: 12px;
    font-weight: bold;
    text-align: left;
    color: light-dark(#333333, var(--global-white-100));
    padding-left: 6px;
    padding-top: 4px;
    padding-bottom: 2px;
}

.contentTbl td
{
    padding-top: 10px;
}

.contentTbl td td
{
    padding-top: 0;
}

.contentTbl td:nth-child(1)
{
    vertical-align: top;
    width: 100px;
}

.contentTbl td:nth-child(1):not([colspan=""4""])
{
    padding-right: 15px;
}

.contentTbl td td:nth-child(1)
{
    padding-right: 2px !important;
    vertical-align: middle;
    width: inherit;
}

.contentTblDeployment td
{
    padding-top: 10px;
}

.contentTblDeployment td td
{
    padding-top: 0;
}

.contentTblDeployment td td:nth-child(1)
{
    padding-right: 2px !important;
    vertical-align: middle;
    width: inherit;
}

#packageTbl {
    max-width: 390px;
    width: 390px;
    display: block;
    table-layout: fixed;
}

#packageTbl td:nth-child(2){
    max-width: 162px;
}

#packageTbl th {
    border-top: 1px solid #B6B6B6;
}

.packageTblNoPaging {
    margin-top: 15px;
}

#stepTbl {
    width: 100%;
}

#stepTbl td:nth-child(4){
    width: 261px;
    max-width: 261px;
    text-overflow: ellipsis;
    overflow: hidden;
}

#packageDetails
{
    margin-top: 39px;
}

.selectedrow
{
    background-color: HighLight;
    color: HighLightText;
}

#stepTypeSection
{
    margin-top: 20px;
}

.spinner
{
    width: 20px;
}

#packageDescription
{
    height: 75px;
    width: 96.5%;
    white-space: pre-wrap;
}

.maxWidth {
    width: 100%;
}

.dialogTxt, .dialogTxtarea {
    width: 100%;
    min-width: 373px;
}

#conditionTbl td.disabled { 
    background-color: silver;
}

#conditionTbl select{
    width: 80px; 
}

#conditionTd {
    width: 600px;
}

.bigTd {
    max-width: 300px;
}

.mediumTd {
    max-width: 150px;
}

#softTable_wrapper {
    width: 505px !important;
    background: #E9E9E9;
    box-shadow: 1px 1px 5px;
}

.dataTables_filter {
    display: none;
}

.pName {
    max-width: 200px;
}
/*Schedules */

#scheduleTbl {
    float: none;
}

#configTbl {
    float: none;
}

#serverTabs {
    border: none;
}

#serverTabs .ui-tabs {
    border: none;
    padding: 0px;
} 

#serverTabs .ui-tabs-panel {
    padding: 6px;
    overflow-y: auto;
    max-height: 400px;
    border: none;
    border-left: 1px solid #B6B6B6;
    border-top: 1px solid #B6B6B6;
    border-bottom: 1px solid #B6B6B6;
    border-right: 1px solid #B6B6B6;
    border-bottom-right-radius: 0px;
    border-bottom-left-radius: 0px;
    border-bottom-left-radius: 0px;
    border-bottom-right-radius: 0px;
}    
#serverTabs .ui-widget-header 
{
    background: none;
    border: none;       
}
#serverTabs .ui-widget-header li{
    height: 18px;
    margin-left: -2px;
}
#serverTabs .ui-widget-header li a
{
    padding: 2px;
    padding-left: 5px;
    padding-right: 5px;
    height: 5px;
    font-style: normal;
    font-weight: normal;
}    
     
.ui-tabs-nav li a
{
outline:none;
} 
/* weekday picker */

#weekdayPicker {
    border: 1px solid #999999;
    border-radius: 3px;
    padding: 10px;
    width: 297px;  
    background: light-dark(rgb(243, 243, 243), var(--global-dark-10));
}

.day
{
    display: inline-block;
    zoom: 1;
    border: 1px solid #999999;
    height: 27px;
    width: 37px;
    border-radius: 5px;
    cursor: pointer;
    background: light-dark(#ededed, var(--global-dark-30));
    user-select: none;
}

.selectedDay {    
    background: light-dark(#87bfe5, var(--global-blue-30));
}


/* timepickers */

#dayPicker {
    border: 1px solid #999999;
    border-radius: 3px;
    padding: 10px;
    width: 232px;
    height: 171px;
    background: light-dark(rgb(243, 243, 243), var(--global-dark-10));
    box-shadow: 1px 1px 3px;
}

#dayPickerHeader 
{
    text-align: center;
    background: light-dark(rgb(226, 226, 226), var(--global-dark-20));;
    border-radius: 3px;
    margin-bottom: 10px;
    border: 1px solid #c5dbec;
    padding-top: 5px;
    height: 20px;
    font-weight: bold;
    
    background: #5c9ccc url(../css/ralvorix/images/ui-bg_gloss-wave_55_5c9ccc_500x100.png) 50% 50% repeat-x;
    color: #ffffff;
    

}

.ui-datepicker-calendar a{
    outline: none; 
}

#dayPicker .ui-datepicker-today a{
    border: 1px solid #c5dbec ;
    background: #dfeffc;
    font-weight: bold;
    color: #2e6e9e;
}

#dayPicker .ui-datepicker-today a.ui-state-active  {
    border: 1px solid #c5dbec ;
    background: #dfeffc;
    font-weight: bold;
    color: #2e6e9e;
}

#dayPicker a.ui-state-active {
    border: 1px solid #c5dbec ;
    background  : #dfeffc;
    font-weight: bold;
    color: #2e6e9e;
}

#dayPicker .ui-state-highlight {
    border: none;
    background: none;
}

#dayPicker .ui-datepicker-header {
    display: none;
}

#dayPicker thead {
    display: none;
}

#dayPicker .ui-datepicker-today.ui-state-highlight a {
    background: #54B4FF;
    color: #FFFFFF;
}

#dayPicker .ui-state-highlight a {
    background: #54B4FF;
    color: #FFFFFF;
}

.timepicker a.ui-state-active {
    background: #54B4FF;
    color: #FFFFFF;
}

/* css for timepicker (Jonas) */
.ui-timepicker-div .ui-widget-header { margin-bottom: 8px; }
.ui-timepicker-div dl { text-align: left; }
.ui-timepicker-div dl dt { height: 25px; margin-bottom: -25px; }
.ui-timepicker-div dl dd { margin: 0 10px 10px 65px; }
.ui-timepicker-div td { font-size: 90%; }
.ui-tpicker-grid-label { background: none; border: none; margin: 0; padding: 0; }

.ui-timepicker-rtl{ direction: rtl; }
.ui-timepicker-rtl dl { text-align: right; }

/* END css for timepicker */


.soberList {
    list-style-type: none;
    padding: 0px;
    margin: 0px;
}


/* Security Options */

#defaultShareTbl {
    border: 1px solid gray;
    border-radius: 3px;
    width: 400px;
}

#defaultShareTbl td:first-child{
    background: light-dark(rgb(248, 248, 248), var(--global-dark-10));
    border-right: 1px solid gray;
    width: 150px;
}

#defaultShareTbl td{
    padding: 5px 10px;
}

#defaultShareTbl tr:first-child td:first-child{
    border-top-left-radius: 3px;
}

#defaultShareTbl tr:first-child td:last-child{
    border-top-right-radius: 3px;
}

#defaultShareTbl tr:last-child td:first-child{
    border-bottom-left-radius: 3px;
}

#defaultShareTbl tr:last-child td:last-child{
    border-bottom-right-radius: 3px;
}

img.avatar {
-webkit-border-radius: 50% !important;
-moz-border-radius: 50% !important;
-ms-border-radius: 50% !important;
-o-border-radius: 50% !important;
border-radius: 50% !important;
}

.ticketstate, .ticketpriority {
    padding: 3px 6px;
    color: white !important;
    font-weight: bold;
    border-radius: 3px !important;
    margin-right: 6px;
    text-decoration:none;
    white-space: nowrap;
    zoom: 1;
    display: inline-block;
    text-overflow: ellipsis;
}
.ticketpriority {
    border-radius: 3px !important;
}

table.configtable th
{
    background-image:none;
    border: none;
    ");
        // Config table header cells get a dark gradient with a dark-40 bottom border, or a light
        // grey gradient. The background shorthand comes after background-image: none in the same
        // rule, so the gradient is what shows.
        if (darkmode)
        {
            Response.Write(@"
        border-bottom: 1px solid var(--global-dark-40);
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        border-bottom: 1px solid lightgray;
        background: linear-gradient(to bottom, rgba(248,248,248,1) 0%,rgba(233,233,233,1) 100%);
    ");
        }
        // Closes the header cell rule and opens the header row rule, which is painted with the
        // same gradient as its cells.
        Response.Write(@"
}

table.configtable > thead tr {
    ");
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);
    ");
        }
        else
        {
            Response.Write(@"
        background: linear-gradient(to bottom, rgba(248,248,248,1) 0%,rgba(233,233,233,1) 100%);
    ");
        }
        // Closes the row rule, removes all four borders from config table cells and sets them to
        // 20px. It then opens a rule matching every body cell except the last one in its row,
        // which receives a right border as a column separator.
        Response.Write(@"
}

table.configtable td
{
    border-top: none;
    border-bottom: none;
    border-right: none;
    border-left: none;
    height: 20px;
}

table.configtable>tbody>tr>td:not(:last-child)
{
    ");
        // Column separators are dark-40 in dark mode and a light grey in light mode.
        if (darkmode)
        {
            Response.Write(@"
        border-right: 1px solid var(--global-dark-40);
    ");
        }
        else
        {
            Response.Write(@"
        border-right: 1px solid rgb(228, 228, 228);
    ");
        }
        // Opens the outer frame of table.configtable. border-collapse: inherit takes the parent
        // element's value rather than the collapse set on .configtable earlier. The 3px radius
        // only shows on a table whose borders are separated.
        Response.Write(@"
}
        
        
table.configtable
{
    border-spacing: 0px;
    border-collapse: inherit;
    border-radius: 3px;
    ");
        // The frame has a dark-40 border with a dark shadow in dark mode, or a light grey border
        // with a dark grey shadow in light mode.
        if (darkmode)
        {
            Response.Write(@"
        border: 1px solid var(--global-dark-40);
        box-shadow: 1px 1px 4px var(--global-dark-20);
    ");
        }
        else
        {
            Response.Write(@"
        border: 1px solid rgb(221, 221, 221);
        box-shadow: 1px 1px 4px rgb(61, 61, 61);
    ");
        }
        // Closes the table frame and writes dialog inputs, heading sizes, the knowledge base
        // preview popups, the upload iframe and a datepicker tweak, then opens .infoBlock. The h1
        // to h6 sizes, from 32px down to 9px, come later than the 100% normal-weight heading reset
        // with equal specificity, so they win.
        Response.Write(@"
}
 
 
        
#DialogLoader input[type='text'], #DialogLoader input[type='number'], #DialogLoader textarea , #DialogLoader input[type='password']{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 4px;
    padding: 2px 7px;
    box-sizing: border-box;
}

.appendDialog input[type='text'], #DialogLoader input[type='number'], .appendDialog input[type='password'] , .appendDialog textarea{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 4px;
    padding: 2px 7px;
    box-sizing: border-box;
}

#DialogLoader select{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 3px;
    padding: 2px 3px;
}

.appendDialog select{
    border: 1px solid rgb(175, 175, 175);
    border-radius: 3px;
    padding: 2px 3px;
}

    
h1 {
    font-weight: bold;
    font-size: 32px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h2 {
    font-weight: bold;
    font-size: 18px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h3 {
    font-weight: bold;
    font-size: 15px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h4 {
    font-weight: bold;
    font-size: 13px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h5 {
    font-weight: bold;
    font-size: 11px;
    margin-top: 15px;
    margin-bottom: 15px;
}
h6 {
    font-weight: bold;
    font-size: 9px;
    margin-top: 15px;
    margin-bottom: 15px;
}

input::-ms-clear { display: none; width: 0px; height: 0px; }

#DialogLoader form, #DialogLoader2 form, .appendDialog form {
    max-height: 650px !important;
}

/* kb preview */

#kbsearchpreviewleft, #kbsearchpreviewinmenu {
    background-color: #ffffff;
    left: 0;
    position: fixed;
    top: 26;
    z-index: 3;
    box-shadow: 1px 2px 2px #555;
    border: solid 1px #888;
    margin-left: 1px;
    border-radius: 3px;
    width: 330px;
}
#kbsearchpreviewleft table, #kbsearchpreviewinmenu table {
    padding: 0px;
    margin: 0px;
    table-layout: fixed;
    width: 330px;
}
#kbsearchpreviewleft table tr, #kbsearchpreviewinmenu table tr {
    color: #000000;
}
#kbsearchpreviewleft  table tr td, #kbsearchpreviewinmenu table tr td {
    text-overflow: ellipsis;
    overflow: hidden;
    word-wrap: break-word; 
}
#kbsearchpreviewleft table tr a, #kbsearchpreviewinmenu table tr a {
    color: #000000 !important;
    white-space: nowrap;
    display: block;
}
#kbsearchpreviewleft table tr:nth-child(2n), #kbsearchpreviewinmenu table tr:nth-child(2n) {
    background-color: #F0F0F0;
}
#kbsearchpreviewleft table tr:hover, #kbsearchpreviewinmenu table tr:hover {
    background-color: #cccccc;
}
#kbsearchpreviewleft:hover, #kbsearchpreviewinmenu:hover {
    z-index: 5;
}

#fileUploadContainer iframe {
    border: none;
    width: 100%;
    height: 130px;
    overflow: hidden;  
    border:0;
    width: 100%;
    height: 100%;
}

.MultiFile-title {
  -webkit-touch-callout: none;
  -webkit-user-select: none;
  -khtml-user-select: none;
  -moz-user-select: none;
  -ms-user-select: none
  user-select: none;
  cursor: default;
}

.center {
    margin: auto;
    display: block;
}

/* timepicker, datetimepicker */
.ui-datepicker-buttonpane .ui-priority-secondary{opacity:1 !important;filter:Alpha(Opacity=100) !important;font-weight:bold !important;}

.infoBlock {
    ");
        // The gradient stops run green from 0 to 6px, and the fill colour also starts at 6px. The
        // colour therefore changes abruptly at 6px, drawing a 6px green stripe down the left edge
        // over a flat dark or grey body. Text is white in dark mode and grey in light mode.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to right,  #81ca1c 6px,#81ca1c 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%);
        color: var(--global-white-100);
    ");
        }
        else
        {
            Response.Write(@"
        background: linear-gradient(to right,  #81ca1c 6px,#81ca1c 6px,#eaeaea 6px,#eaeaea 100%);
        color: #656565;
    ");
        }
        // Closes .infoBlock. With box-sizing: border-box, its 600px max-width includes the 10px
        // side padding. The chunk then writes the inner table, icon and link rules and opens
        // .licenseWarning.
        Response.Write(@"
    
    font-size: 13px;
    margin-top: 4px;
    padding: 5px 10px;
    z-index: 100000;
    max-width: 600px;
    box-sizing: border-box;
}

.infoBlock td div span {
    white-space: break-spaces;
}

.infoBlock td:first-child {
    vertical-align: top;
}

.infoBlock td:nth-child(2) {
    width: 100%;
}

.infoBlock td > img {
    margin-right: 10px;
    vertical-align: middle;
    display: inline-block;
}

.infoBlock td:first-child > img {
    width: 24px;
}

.infoBlock b {
    color: #FF8A00;
}

.infoBlock a:not(.btn) {
    color: #FF8A00;
}

.infoBlock a.btn {
    margin-top: 5px;
}

.infoBlock ul {
    margin: 5px 0px;
    padding: 0px 0px 0px 20px;
}

/* license warnings */
.licenseWarning {
    ");
        // Uses the same hard-stop technique as the info block, with an orange 6px stripe on the
        // left and a dark or grey body.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to right,  #f88f00 6px,#f88f00 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%);
        color: var(--global-white-100);
    ");
        }
        else
        {
            Response.Write(@"
        background: linear-gradient(to right,  #f88f00 6px,#f88f00 6px,#eaeaea 6px,#eaeaea 100%);
        color: #656565;
    ");
        }
        // Closes the license warning and writes the warning bar, notification bar, upgrade button,
        // Office 365 error block (fixed light colours in both modes), exchange widget, greyed
        // relations, close controls and summary header. It ends by opening .scanIssues.
        Response.Write(@"
    font-size: 13px;
    margin-top: 4px;
    padding: 5px 10px;
    z-index: 99;
    max-width: 600px;
	box-sizing: border-box;
}
.licenseWarning img {
    margin-right: 10px;
} 

#licenseWarningBar {
    width: 100%;
    box-sizing: border-box;
    box-shadow: 0px 0px 12px #aaa;
    height: 100px;
    position: fixed;
    bottom: 0px;
    width: 100%;
    max-width: 100%;
}
.licenseWarning #closeLicenseWarning {
    cursor: pointer;
    position: absolute;
    right: 15px;
    top: 40px;
}
.licenseWarning #closeLicenseWarning:hover {
    text-decoration: underline;
}

.licenseWarning #closeLicenseWarning img {
    margin: 0px;
}

.licenseWarning #closeLicenseWarning td {
    display: flex;
    align-items: center;
    column-gap: 5px;
}

#notificationGroup div td > strong a img, #notificationGroup div td > strong a {
    width: 100vw;
    height: 13vh;
    display: block;
}

#dismissNotification {
    cursor: pointer;
    position: absolute;
    right: 20px;
    top: 20px;
}

#nextNotification {
    cursor: pointer;
    position: absolute;
    right: 20px;
    top: 55px;
}

.NotificationBar {
    z-index: 1000;
    box-sizing: border-box;
    position: fixed;
    bottom: 0px;
    background: #000000 100%;
}

.upgradeLicenseButton {
    color: #FFF !important;
    border-radius: 4px;
    text-align: center;
    font-size: 14px;
    font-weight: 500;
    text-decoration: none;
    background: #ff8900;
    width: auto;
    padding: 12px 20px;
}
.upgradeLicenseButton:hover {
    background: #f1592a;
    transition: all .5s;
    text-decoration: none;
}

.office365error {
    background: linear-gradient(to right,  #e60000 6px, #e60000 6px,#eaeaea 6px,#eaeaea 100%);
    font-size: 13px;
    z-index: 100000;
    max-width: 600px;
    color: #656565;
}
.office365error img {
    float: left;
    margin: 3px 10px 3px 10px;
}
.office365error span {
    float: left;
    padding-top: 4px;
    width: 80%;
    padding-bottom: 4px;
}

/* Exchange widget */
.exchangewidgettable tbody tr:nth-child(2n) {
    background-color: light-dark(#f0f0f0, var(--global-dark-30));
}
.mainexchangecount {
    font-size: 14px;
    font-weight: bold;
    padding: 0px 5px;
}
.subexchangecount {
    font-weight: bold;
    padding: 0px 3px;
}
.exchangecount {
    text-align: center !important;
}
.exchangewidget > table tr {
    vertical-align: top;
}
.mainexchangetitle {
    font-size: 14px;
}

.greyRelation *, .greyRelation a {
    color: light-dark(var(--global-neutral-70), var(--global-neutral-60)) !important;
}
.greyRelation img {
    opacity: 0.6;
    filter: alpha(opacity=60);
    -webkit-filter: grayscale(100%);
    -moz-filter: grayscale(100%);
    -o-filter: grayscale(100%);
    -ms-filter: grayscale(100%);
    filter: grayscale(100%);
}
.relationSelectionLink {
    overflow: hidden;
    text-overflow: ellipsis;
    width: 150px;
}

.closeFeatureInfo , .closeAbove95Percent, .closeNotification {
    cursor: pointer;
}
.closeFeatureInfo:hover, .closeAbove95Percent:hover, .closeNotification:hover {
    text-decoration: underline;
}

.closeinfoblock {
    width: 30px;
    cursor: pointer;
}
.closeinfoblock img {
    width: 10px;
    height: 10px;
    margin: 0px 0px 0px 10px;
}
.closeinfoblock:hover img {
    width: 11px;
    height: 11px;
}

.summaryGroupHeader {
    padding-top: 7px;
    padding-bottom: 7px;
    margin-left: 10px;
    float: left;
    width: 100%;
    border-bottom: 1px solid #E1E1E1;
    border-color: light-dark(#E1E1E1, var(--global-dark-50));
    color: light-dark(#111111, #ddddddd);
}

/* ScanIssues */
.scanIssues {
    ");
        // In dark mode the orange-50 stop ends at 6px and orange-40 also sits at 6px, so orange-40
        // has zero width and the dark fill starts there. In light mode the dark-30 stop is
        // likewise at 6px and takes no width. Both modes therefore show a 6px orange stripe,
        // followed by dark-30 or #eaeaea.
        if (darkmode)
        {
            Response.Write(@"
        background: linear-gradient(to right, var(--global-orange-50-base) 6px,var(--global-orange-40) 6px,var(--global-dark-30) 6px,var(--global-dark-30) 100%);
        color: var(--global-white-100);
    ");
        }
        else
        {
            Response.Write(@"
        background: linear-gradient(to right, var(--global-orange-50-base) 6px, var(--global-dark-30) 6px, #eaeaea 6px, #eaeaea 100%);
        color: #656565;
    ");
        }
        // Closes .scanIssues, then writes popup, tab and column rules and the print rules, which
        // make the fixed navigation bars position: relative on paper. It also writes the .hidden
        // utility, with !important on both display and visibility, and starts the custom switch.
        Response.Write(@"
    
    font-size: 13px;
    margin: 10px;
    padding: 10px;
    max-width: 800px;
	box-sizing: border-box;
}
.scanIssuesPopup {
    margin: 10px;
    padding: 10px;
    max-width: 420px;
    position: relative;
}
.scanIssues ul, .scanIssuesPopup ul {
    margin: 0px;
padding-left: 15px;
}
.scanIssues a, .scanIssuesPopup a {
    color: #f88f00;
    font-weight: bold;
}
.scanIssues td td, .scanIssuesPopup td td {
    line-height:18px;
    word-break: break-word;
    width: 650px;
}
.scanIssuesPopup td td {
    width: 380px;
}
.scanIssueDateTag {
    position: absolute;
    top: 0px;
    right: 0px;
    color: #999999;
}
.warningTab {
    border-left: #f88f00 1px solid;
    border-right: #f88f00 1px solid;
    background-color: light-dark(#FFF0E6, var(--global-dark-50));
}

.shortColumnText {
    white-space: nowrap;
    max-width: 300px;
    text-overflow: ellipsis;
    overflow: hidden; 
    border-left: #E1E1E1 1px dotted;
    border-bottom: #E1E1E1 1px dotted;
    border-color: light-dark(#E1E1E1, var(--global-dark-50));
	padding-left:2px;
	padding-right:4px;
    cursor: pointer;
}

@media print {
    #TopBar {
        position: relative !important;
    }

    #Maincontent {
        margin-top: 0px !important;
    }
    #assetMenuLeft {
        position: relative !important;
    }
    #navigationLeft {
        position: relative !important;
    }
    #assetcontent {
        padding-left: 0px !important;
    }
}

#assetcontent {
    background: light-dark(var(--global-white-100), var(--global-dark-7));
}

.ss-single-selected {
    max-height: 24px !important;
    padding: 2px !important;
}

.hidden {
    display: none !important;
    visibility: hidden !important;
}

/* customswitch */
.customswitch {
    -webkit-appearance: none;
    -moz-appearance: none;
    appearance: none;
    position: relative;
    font-size: inherit;
    width: 36px;
    height: 20px;
    box-sizing: content-box;
    border-radius: 1em;
    vertical-align: text-bottom;
    margin: auto;
    color: light-dark(#ffffff, #eeeeee);
    transition: .2s;
    background-color: light-dark(#cccccc, #777777);
    margin-right: 6px;
    cursor: pointer;
    ");
        // Only switches in light mode get a soft grey shadow.
        if (!darkmode)
        {
            Response.Write(@"
        box-shadow: 1px 1px 3px #ccc;
    ");
        }
        // Closes .customswitch. The knob is a 14px circle drawn in ::before, which moves from
        // left: 0 to left: 18px when checked. Its right edge then sits at 32px, which with the
        // small em margin stays inside the 36px track. The LsCheckBox rules that follow hide the
        // native input with zero size and opacity, and draw the box on the sibling span.
        Response.Write(@"
}
.customswitch:active {
    opacity: 0.6;
}
.customswitch:checked {
    background-color: light-dark(#4FCE9B, #30825f);
}
.customswitch::before {
    content: """";
    position: absolute;
    top: 50%;
    left: 0;
    transform: translate(0, -50%);
    box-sizing: border-box;
    width: 14px;
    height: 14px;
    margin: 0 0.15em;
    border: 1px solid;
    border-radius: 50%;
    background: currentcolor;
}
.customswitch:checked::before {
    left: 18px;
}
.customswitch:disabled {
    opacity: 0.3;
}

/* LsCheckBox */
.LsCheckBoxContainer {
    display: block;
    position: relative;
    padding-left: 19px;
    cursor: pointer;
    font-size: inherit;
    -webkit-user-select: none;
    -moz-user-select: none;
    -ms-user-select: none;
    user-select: none;
}
.LsCheckBoxContainer input {
    position: absolute;
    opacity: 0;
    cursor: pointer;
    height: 0;
    width: 0;
}
.LsCheckBoxContainer span {
    position: absolute;
    top: -1px;
    left: 0;
    height: 13px;
    width: 13px;
    background-color: #ffffff;
    border: solid 2px #999999;
    border-radius: 2px;
    ");
        // The checkbox shadow uses dark-40 in dark mode and a pale grey in light mode.
        if (darkmode)
        {
            Response.Write(@"
        box-shadow: 2px 2px 5px var(--global-dark-40);
    ");
        }
        else
        {
            Response.Write(@"
        box-shadow: 2px 2px 5px #ddd;
    ");
        }
        // Writes the checked, hover and green variants of the checkbox. The tick is a 3 by 7px box
        // with only its right and bottom borders, rotated 45 degrees. The final Slimselect colour
        // overrides use !important. This is the last write, so the response ends with these rules.
        Response.Write(@"
}
.LsCheckBoxContainer:hover input ~ span {
    border-color: #555555;
}
.LsCheckBoxContainer:hover input:checked ~ span {
    border-color: #888888 !important;
}
.LsCheckBoxContainer input:checked ~ span {
    background-color: #2196F3;
    border-color: #2196F3;
}
.LsCheckBoxContainer input:checked ~ span.LsCheckBoxGreen {
    background-color: #4FCE9B;
    border-color: #4FCE9B;
}
.LsCheckBoxContainer span:after {
    content: """";
    position: absolute;
    display: none;
}
.LsCheckBoxContainer input:checked ~ span:after {
    display: block;
}
.LsCheckBoxContainer span:after {
    left: 4px;
    top: 1px;
    width: 3px;
    height: 7px;
    border: solid white;
    border-width: 0 3px 3px 0;
    -webkit-transform: rotate(45deg);
    -ms-transform: rotate(45deg);
    transform: rotate(45deg);
} 

/* Slimselect */

.ss-main {
    color: light-dark(#666666, var(--global-white-80)) !important;
}
.ss-main .ss-single-selected {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
    border-color: light-dark(#dcdee2, var(--global-dark-40)) !important;
}
.ss-list {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
}
.ss-content .ss-list .ss-option.ss-disabled {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
    color:  light-dark(#dedede, var(--global-dark-10)) !important;
}
.ss-content .ss-list .ss-option.ss-highlighted, .ss-content .ss-list .ss-option:hover {
    background-color: light-dark(#5897fb, var(--global-dark-40)) !important;
}
.ss-search {
    background: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
}
.ss-search input {
    background-color: light-dark(var(--global-white-100), var(--global-dark-50)) !important;
}
.ss-content .ss-list .ss-option {
    overflow: hidden;
    text-overflow: ellipsis;
}
.ss-content .ss-list .ss-optgroup-label {
    color: light-dark(#333333, var(--global-white-100)) !important
}
.ss-content .ss-list .ss-optgroup .ss-option {
    padding-left: 15px;
}

");
    }

}
