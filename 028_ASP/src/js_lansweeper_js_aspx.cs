/*
 * Serves a JavaScript file through an ASP.NET page that builds no controls: one render delegate
 * streams a long script whose string literals are spliced with server values such as the path
 * prefix, translated labels, a version string and per-user dark-mode and agent flags. The
 * constructor registers the page's own path as a file dependency once per type, and
 * FrameworkInitialize sets content type and encoding and installs the delegate. The script
 * supplies shared browser helpers: jQuery UI alert, confirm and form dialogs that validate and
 * post, an XML autosuggest list, hover popups, editor setup, ticket history text, license checks
 * and an anti-forgery AJAX prefilter.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Combines Page with IRequiresSessionState and IReadOnlySessionState, so ASP.NET hands the
    /// handler read-only session access. Page handlers are not reused, so each request builds a new
    /// instance and only the two static fields below carry state from one request to the next.
    /// </summary>
    public class js_lansweeper_js_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time setup in the constructor; being static, it is set by the first
        /// instance and stays true for the life of the application domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built from the page's own virtual path;
        /// FrameworkInitialize passes it to AddWrappedFileDependencies on every request, so each
        /// response carries the same dependency on the page file.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every request, since each request gets a new instance, but only the first
        /// construction fills the static dependency list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public js_lansweeper_js_aspx() {
            // Tells the page its own app-relative location; the same path is then listed as its
            // only file dependency.
            this.AppRelativeVirtualPath = "~/js/Lansweeper.js.aspx";
            // Concurrent first requests may each build and store the list; each stores an
            // equivalent value, so the last write does not change the result.
            if ((ASP.js_lansweeper_js_aspx.@__initialized == false)) {
                string[] fileDependencies = new string[] {
                        "~/js/Lansweeper.js.aspx"};
                // Converts the virtual path array into the opaque form that
                // AddWrappedFileDependencies expects in FrameworkInitialize.
                ASP.js_lansweeper_js_aspx.@__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                ASP.js_lansweeper_js_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Typed view of the current context's profile; the cast throws InvalidCastException when
        /// the configured profile is some other type.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returning false turns off wiring of Page_Load-style handlers by method name, so apart
        /// from the framework pipeline only the render delegate does any work.
        /// </summary>
        protected override bool SupportAutoEvents {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Typed access to the running application object; the cast throws when the application
        /// class is not global_asax.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// Configures the response instead of building controls: the whole output comes from the
        /// render delegate installed at the end, so nothing but the script is ever written.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.js_lansweeper_js_aspx @__ctrl) {
            // The MIME type and charset tell the browser to run the response as UTF-8 JavaScript;
            // the script contains literal non-ASCII-free text but translated labels may not be.
            @__ctrl.ContentType = "text/javascript";
            @__ctrl.ResponseEncoding = "utf-8";
            // No form or postback control is rendered, so view state and event validation have
            // nothing to act on here.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture setup runs before the render delegate is installed, so anything
            // culture-dependent during rendering sees the request's culture.
            this.InitializeCulture();
            // Replaces normal child rendering with __Render__control1, which writes the entire
            // script.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the script as alternating verbatim literal chunks and server values. Each chunk
        /// stops in the middle of a JavaScript string or expression and the next Write completes
        /// it, so adding, removing or reordering Writes must keep the quotes balanced across every
        /// boundary.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {

// Response.Expires is in minutes: 10080 = 7 days × 24 hours × 60 minutes, giving an Expires header
// one week ahead.
Response.Expires = 10080;
// Sets Cache-Control to no-cache, so a browser revalidates before reusing a stored copy; the
// output differs per signed-in user through the dark-mode and agent checks further down.
Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);

    
            // Opens with a case-insensitive :Contains pseudo-selector for jQuery: both the
            // element's text and the argument in m[3] are uppercased, so $('td:Contains(abc)')
            // matches a cell showing ABC, while the built-in lowercase :contains used elsewhere
            // stays case-sensitive. showscan toggles a block between display none and block and
            // swaps its toggle image to the expanded or collapsed picture.
            @__w.Write(@"

jQuery.expr[':'].Contains = function (a, i, m) {
            return (a.textContent || a.innerText || """").toUpperCase().indexOf(m[3].toUpperCase()) >= 0;
        };

function showscan(div,image)
{
        var thisLevel = document.getElementById(div);
        var thisImage = document.getElementById(image);

        if (thisLevel.style.display == ""none"")
        {
                thisLevel.style.display = ""block"";
				thisImage.src = """);
            // Every image and page URL in the script is built by writing LS.General.PathPrefix()
            // in front of a relative path inside an open JavaScript string, so whatever it returns
            // must not contain the quote character that closes that string.
            @__w.Write(LS.General.PathPrefix());
            // Ends the expanded branch and starts the collapsed one; the var thisLevel in the else
            // branch is the same function-scoped variable as the one above.
            @__w.Write(@"images/expanded.png"";
        }
        else
        {
                var thisLevel = document.getElementById(div);
                thisLevel.style.display = ""none"";
				thisImage.src = """);
            @__w.Write(LS.General.PathPrefix());
            // version_compare returns 0, 1 or 2 but compares part counts first: "1.2.3" against
            // "1.10" returns 1 because three parts beat two, whatever the numbers. Only with equal
            // counts are parts compared, by string equality and then parseInt, so "1.10" against
            // "1.9" gives 1 since 10 > 9. askrescan posts to object.attr("href") and so needs a
            // jQuery-wrapped link, while askwol and both report variants read object.href and need
            // a plain element. Both return false at once, before the user answers, so an onclick
            // returning that result cancels the link's navigation.
            @__w.Write(@"images/collapse.png"";
        }
}

function askrescandev()
{
    CustomConfirmdialog('Do you want to rescan this device?', function (data) {
        if (data) {
            return true;
        }
        else return false;
    });
}
function fnGetDomain(url) {
   return url.match(/:\/\/(.[^/]+)/)[1];
}



function checkUrl(url) {
    var request = false;
    if (window.XMLHttpRequest) {
        request = new XMLHttpRequest;
    } else if (window.ActiveXObject) {
        request = new ActiveXObject(""Microsoft.XMLHttp"");
    }

    if (request) {
        request.open(""GET"", url);
        if (request.status == 200) { return true; }
    }

    return false;
}

function allowpost() {
    if (document.getElementById('q').value == """") {
        return false;
    }
    else {
        return true;
    }

}
function ShowHide(div, column, image) {
    var thisLevel = document.getElementById(div);
    var thisColumn = document.getElementById(column);
    var thisImage = document.getElementById(image);

    if (thisLevel.style.display == ""none"") {
        thisLevel.style.display = ""block"";
        thisColumn.style.width = ""180px"";
        document.getElementById(""expander"").style.display = ""none"";
        SetCookie(div, 1);
    }
    else {
        var thisLevel = document.getElementById(div);
        thisLevel.style.display = ""none"";
        thisColumn.style.width = ""16px"";
        document.getElementById(""expander"").style.display = ""block"";
        SetCookie(div, 0);
    }
}
//Return ->
// 0-> equal
// 1-> v1 is larger
// 2-> v2 is larger
function version_compare(v1, v2) {
    
    var v1parts = v1.split('.');
    var v2parts = v2.split('.');
    
    if(v1parts.length > v2parts.length) return 1;
    else if(v2parts.length > v1parts.length) return 2;

    for (var i = 0; i < v1parts.length; ++i) {
        if (v2parts.length == i) {
            return 1;
        }

        if (v1parts[i] == v2parts[i]) {
            continue;
        }
        else if (parseInt(v1parts[i]) > parseInt(v2parts[i])) {
            return 1;
        }
        else {
            return 2;
        }
    }

    if (v1parts.length != v2parts.length) {
        return 2;
    }

    return 0;
}


function askrescan(object) {
    //check if scanserver is offline !! 
    CustomConfirmdialog('Are you sure you want to rescan this asset?', function (data) {
        if (data) {
            $.post(object.attr(""href""), function (data) {
                var resp = $.parseJSON(data);

                if (resp.Error) {
                    //error
                    CustomAlert(""Error while adding asset to scanningqueue... \n\r "" + resp.Emsg, ""Error"",""error"");
                } else {
                var text = ""Asset is added to the scanning queue."";
                    if (resp.Emsg != """") CustomAlert(text + ""<br /><span class='rred'>""+resp.Emsg + ""</span>"", """",""info"");
                }
                return false;
            });
        }
        else return false;
    });
    return false;
}

function askwol(object) {
    //check if scanserver is offline !! 
    CustomConfirmdialog('Are you sure you want to Wake On Lan this asset?<br /><br />This function only works if Wake On Lan is enabled on this asset!', function (data) {
        if (data) {
            $.post(object.href, function (data) {
                var resp = $.parseJSON(data);

                if (resp.Error) {
                    //error
                    CustomAlert(""Error while adding asset to queue... \n\r "" + resp.Emsg, ""Error"",""error"");
                } else {
                var text = ""Asset is added to the scanning queue."";
                    if (resp.Emsg != """") CustomAlert(text + ""<br /><span class='rred'>""+resp.Emsg + ""</span>"", """",""info"");
                }
                return false;
            });
        }
        else return false;
    });
    return false;
}

function askrescanrep(object) {

    CustomConfirmdialog('Do you want to add all assets in this report to the scanning queue?', function (data) {
        if (data) {
            //show loading screen
            //loading screen
            if($(""#loadingDialog"").length == 0){
            var load = ""<div id='Div1' class='ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1009;'>"" +
                                            ""<img class='loadingGif' style='position:fixed;top:50%;left:50%; z-index: 1020;' src='");
            // askrescanrep adds a full-page overlay with id Div1 only when no #loadingDialog
            // exists, and otherwise re-shows #loadingDialog; the POST callback hides the one and
            // removes the other. The JSON reply is read as Error and Emsg plus AddedRows[0], whose
            // item 0 is the added count compared with the string '0' and whose item 2, when
            // present and non-empty, lists assets that could not be added.
            @__w.Write(LS.General.PathPrefix());
            // When Error is false the reply must carry at least one AddedRows row, or reading
            // AddedRows[0][0] throws inside the callback. A non-empty Emsg is appended to the
            // success text, and every outcome is shown through CustomAlert.
            @__w.Write(@"images/loading.gif' />"" +

                                        ""</div>"";
            $(""body"").append(load);
            }else{
            $(""#loadingDialog"").show();
            }

            $.post(object.href, function (data) {
                //hide loading screen
                $(""#loadingDialog"").hide();
        

                var resp = $.parseJSON(data);
                $('#Div1.ui-widget-overlay').remove();

                if (resp.Error) {
                    CustomAlert(""Error while adding assets to scanningqueue.<br/>"" + resp.Emsg,""Error"",""error"");
                } else if(resp.AddedRows[0][0] == '0') {
                    CustomAlert(""No assets added to the scanning queue.<br/>The report/list might be empty or out of date."","""",""warning"");
                } 
                else {
           
           
                    var text = resp.AddedRows[0][0] + "" assets are added to the scanning queue."";
                    if(resp.AddedRows[0].length > 2 && resp.AddedRows[0][2] != """") {
                        text += ""<br/>Some assets could not be added: <br />"" + resp.AddedRows[0][2];
                    }
                    if (resp.Emsg != """") text += ""<br />""+resp.Emsg;
                    CustomAlert(text,"""",""info"");
                    $('#Div1.ui-widget-overlay').remove();
                }
                return false;
            });
            return false;
        }
        else return false;
    });
}

function askrescanwol(object) {

    CustomConfirmdialog('Do you want to Wake On Lan all assets in this report?<br /><br />This function only works if Wake On Lan is enabled on the assets!', function (data) {
        if (data) {
            //show loading screen
            //loading screen
            if($(""#loadingDialog"").length == 0){
            var load = ""<div id='Div1' class='ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1009;'>"" +
                                            ""<img class='loadingGif' style='position:fixed;top:50%;left:50%; z-index: 1020;' src='");
            // askrescanwol builds the same overlay in the same way as askrescanrep.
            @__w.Write(LS.General.PathPrefix());
            // Differs from askrescanrep only in its wording and in not reporting AddedRows[0][2];
            // both read the same reply shape, so a change to that shape touches both.
            @__w.Write(@"images/loading.gif' />"" +

                                        ""</div>"";
            $(""body"").append(load);
            }else{
            $(""#loadingDialog"").show();
            }

            $.post(object.href, function (data) {
                //hide loading screen
                $(""#loadingDialog"").hide();
        

                var resp = $.parseJSON(data);
                $('#Div1.ui-widget-overlay').remove();
                if (resp.Error) {
                    CustomAlert(""Error while adding assets to queue.<br/>"" + resp.Emsg,""Error"",""error"");
                } else if(resp.AddedRows[0][0] == '0') {
                    CustomAlert(""No assets added to the queue.<br/>The report/list might be empty or out of date."","""",""warning"");
                } else {
           
           
                    var text = resp.AddedRows[0][0] + "" assets are added to the queue."";
                    if (resp.Emsg != """") text += ""<br />""+resp.Emsg;
                    CustomAlert(text,"""",""info"");
                }
                return false;
            });
            return false;
        }
        else return false;
    });
}


//Types : info, error & warning

//TODO: add title, type
function CustomAlert(text, title, type, reload, fonSuccess) {
    if (fonSuccess == undefined) fonSuccess = function (data) { };
    var titl = """";
    var typ = """";
    switch (type) {
        case ""info"":
            typ = ""info2.png"";
            break;
        case ""error"":
            typ = ""Error32.png"";
            break;
        case ""warning"":
            typ = ""Warning32.png"";
            break;
        case ""none"":
            typ = """";
            break;
        default: typ = ""info2.png"";
            break;
    }
    if (title != undefined) titl = title;

    $(""#DialogLoader2"").remove();
    $(""body"").append(""<div id='DialogLoader2'><style type='text/css'>#DialogLoader2 form {height: 650px;}</style><div><table><tr><td valign='top'>"" + (typ == """" ? """" : ""<img src='");
            // CustomAlert maps type to an icon: info or any unknown or missing value gives
            // info2.png, error gives Error32.png, warning gives Warning32.png, and none leaves the
            // icon cell empty. #DialogLoader2 is removed before being rebuilt, so a new alert
            // replaces an alert or preview still open, and text goes in through .html, so it is
            // parsed as markup.
            @__w.Write(LS.General.PathPrefix());
            // The OK handler runs fonSuccess first, then reloads the page when reload is 1 or else
            // destroys and removes the dialog. Body scrolling is hidden from creation and restored
            // on close and beforeClose.
            @__w.Write(@"images/""+typ+""' style= 'margin-right: 5px;' />"") + ""</td><td valign='top'><span id='dialog2text'></span></td></tr></table></div></div>"");
    $(""#dialog2text"").html(text);
    $(""#DialogLoader2"").dialog({
     maxHeight: $(window).height(),
        modal: ""true"",
        width: ""auto"",
        title: titl,
        resizable: false,
        buttons: {

            """);
            // The translated label becomes a key of the buttons object and so the visible button
            // text; every label in the script is requested with the same encoding value 2.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            // PreviewAlert caps the dialog at 80% of the window width, so a 1500px window gives
            // 1200px, moves the title bar's close button into the content and hides the bar, and
            // inserts a fixed black backdrop #previewalertbg sized to the window that fades in
            // over 500 ms. While #previewdata exists, Ctrl+A selects only the preview through
            // SelectText. Clicking the backdrop triggers the dialog's button, which closes it, and
            // the close handler removes both elements. CustomError then builds a dialog titled
            // Error around the given markup.
            @__w.Write(@""": function () {
                fonSuccess();
                if(reload != undefined && reload == 1) {
                    location.reload();
                }
                else {
                    $(this).dialog(""destroy"");
                    $(""#DialogLoader2"").remove();
                }
                $(""body"").css({ overflow: 'inherit' });
            }

        },
        open: function (event, ui) {
            $('#DialogLoader2 form').css('height', 'auto');
            $(""body"").css({ overflow: 'hidden' });
        },
        close: function (event, ui) {
            $(""#DialogLoader2"").remove();
            $(""body"").css(""overflow"", ""auto"");
        },
        create: function(event, ui) {
            $(""body"").css({ overflow: 'hidden' });
            $('#DialogLoader2 form').css('height', 'auto');
        },
        beforeClose: function(event, ui) {
            $(""body"").css({ overflow: 'inherit' });
        }
    });
}   

function PreviewAlert(data) {
    var width = parseInt($(window).width()) * 0.8;
    $('#DialogLoader2').remove();
    $('#previewalertbg').remove();
    $(""body"").append(""<div id='DialogLoader2' style='max-width: "" + width + ""px; border-radius: 3px; display: none; margin-top: 10px;'><div><span style=' margin-top: 10px;' id='dialog2text'></span></div></div>"");
    $(""#DialogLoader2 #dialog2text"").html('<div id=""previewdata"">' + data + '</div>');
    $(""#DialogLoader2"").dialog({
     maxHeight: $(window).height(),
        modal: ""true"",
        width: ""auto"",
        resizable: false,
        open: function (event, ui) {
            let closeBtn = $('#DialogLoader2').prev().find('button');
            closeBtn.css({'top':'10px', 'right':'0px'});
            $('#DialogLoader2').append(closeBtn);
            $('#DialogLoader2').prev().hide();
            $('#DialogLoader2').parent().css({'z-index':'1001', 'padding':'0px'}).before('""<div id=""previewalertbg"" style=""display: none; width: ' + $(window).width() + 'px; height: ' + $(window).height() + 'px; z-index: 101; background-color: black; left: 0; opacity: 0.85; position: fixed; top: 0;""></div>');
            $('#previewalertbg').fadeIn(500);

            $(document).on('keydown', function(e) {
              if ($('#previewdata').length > 0 && e.ctrlKey) {
                if (e.keyCode == 65 || e.keyCode == 97) { // 'A' or 'a'
                  e.preventDefault();
                  SelectText('previewdata');
                }
              }
            });
        },
        close: function (event, ui) {
            $('#previewalertbg').remove();
            $(""#DialogLoader2"").remove();
            $(""body"").css(""overflow"", ""auto"");
        },
        show: {
            effect: 'fade',
            duration: 700
        },
        hide: {
            effect: 'fade',
            duration: 700
        },
        create: function(event, ui) {
            $(""body"").css({ overflow: 'hidden' });
        },
        beforeClose: function(event, ui) {
            $(""body"").css({ overflow: 'inherit' });
        }
    });
}

$(document).on('click', '#previewalertbg', function() {
    $('#DialogLoader2').find('button').trigger('click');
    $(this).fadeOut(500);
});

function CustomError(text) {

    $(""body"").append(""<div id='DialogLoader2'></div>"");
    $(""#DialogLoader2"").html(text);
    $(""#DialogLoader2"").dialog({
     maxHeight: $(window).height(),
        modal: ""true"",
        width: ""auto"",
        title: ""Error"",
        resizable: false,
        buttons: {

            """);
            // CustomError's OK label, from the same translation as CustomAlert's.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            // Standardpopup loads src into #DialogLoader and builds the dialog only in the load
            // callback, so the dialog measures the loaded content and is centred on the window
            // when it opens; widthbox is handed straight to jQuery UI and fonSuccess defaults to a
            // no-op. On the next tick after creation it unbinds document handlers in the
            // focusin.dialog namespace, so focus can move to elements outside the modal.
            @__w.Write(@""": function () {
                $(this).dialog(""destroy"");
                $(""#DialogLoader2"").remove();
            }

        },
        open: function (event, ui) {
            
        }

    });
}

function Standardpopup(src, title, fonSuccess, widthbox) {

    if (fonSuccess == undefined) fonSuccess = function (data) { };
    $(""body"").append(""<div id='DialogLoader'></div>"");
    $(""#DialogLoader"").load(src, function () {
    

        $(""#DialogLoader"").dialog({
         maxHeight: $(window).height(),
            modal: ""true"",
            width: widthbox,
            title: title,
            resizable: false,
            open: function(){
                $(""#DialogLoader"").dialog(""widget"").position({
                my: 'center',
                at: 'center',
                of: $(window)
                });
            },
            buttons: {

                """);
            // OK label for Standardpopup; its handler runs fonSuccess before destroying the
            // dialog.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            // closeStandardDialog tears down #DialogLoader and restores scrolling from outside the
            // dialog. StandardDialog starts by resetting the global submitted flag, which
            // saveDialog uses to block a second post, and replaces any #loadingDialog with a fresh
            // full-screen overlay.
            @__w.Write(@""": function () {
                    fonSuccess();
                    $(this).dialog(""destroy"");
                    $(""#DialogLoader"").remove();
                    $(""body"").css({ overflow: 'inherit' });
                }

            },
            close: function (event, ui) {
                $(""body"").css(""overflow"", ""auto"");
            },
            create: function(event, ui) {
                $(""body"").css({ overflow: 'hidden' });
                $('#DialogLoader form').css('height', 'auto');
                if (window.jQuery && window.jQuery.ui.dialog) {
                setTimeout(function() {
                    $(document).unbind(""focusin.dialog"");
                }, 0);
                }
            },
            beforeClose: function(event, ui) {
                $(""body"").css({ overflow: 'inherit' });
            }

        });
    });

}


function closeStandardDialog(){
    $(""#DialogLoader"").dialog(""destroy"");
    $(""#DialogLoader"").remove();
    $(""body"").css({ overflow: 'inherit' });
}

/* This function makes a standard dialog for adding data to table */
var submitted;
function StandardDialog(src, title, fonSuccess, extraParam1, extraParam2, confirmMessage, functions) {
    submitted = false;
    //open loading dialogscreen
    $(""#loadingDialog"").remove();
    $(""body"").append(""<div id='loadingDialog' class='ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1001;'><style type='text/css'>#DialogLoader form {height: 650px;}</style><img class='loadingGif' style='position:fixed;top:50%;left:50%; z-index: 1003;' src='");
            // The overlay also injects a style rule that fixes #DialogLoader forms at 650px; the
            // create and open handlers override it with height auto once the dialog exists.
            @__w.Write(LS.General.PathPrefix());
            // Any earlier #DialogLoader is removed before a new one holding a spinner is appended,
            // so only one StandardDialog exists at a time and its ids stay unique.
            @__w.Write(@"images/loading.gif' /></div>"");

    if (fonSuccess == undefined) fonSuccess = function (data) { };
    $(""#DialogLoader"").remove();
    $(""body"").append(""<div id='DialogLoader' style='min-width: 350px;' ><img class='loadingGif' src='");
            @__w.Write(LS.General.PathPrefix());
            // fonSuccess defaults to a no-op; saveDialog treats a return of false as keep the
            // dialog open and any other value, undefined included, as success.
            @__w.Write(@"images/loading.gif' /></div>"");
   
   // define name of submit button
   submitBtn = (extraParam1 === undefined) ? """);
            // The submit label is the translated Ok unless extraParam1 is given, in which case
            // camelCase is split into words: "addScanTarget" becomes "add Scan Target". submitBtn
            // has no var, so it is a global that the Enter-key handler reads when it fires, and a
            // later StandardDialog call replaces it.
            @__w.Write(LS.Tr.Do("Ok", (LS.Tr.TranslationEncoding)2));
            // The button's key and text both pass through a detached div's .html().text(), turning
            // HTML entities in the label into plain characters. The OK click runs preSubmitAction,
            // then preSubmitCheck as a gate that must return truthy, then submitAction;
            // extraParam1 is URI-encoded first because saveDialog writes it into the body as a
            // field name. closeAction runs after every OK click, even when the submit is still
            // pending or was refused.
            @__w.Write(@""" : extraParam1.replace(/([a-z])([A-Z])/g, '$1 $2');
   
   // declare functions for buttons
   var dialogButtons = {};
   dialogButtons[$(""<div/>"").html(submitBtn).text()] = { click : function () {
                                    if(functions){ 
                                        if(functions.preSubmitAction) functions.preSubmitAction();
                                        if(functions.preSubmitCheck){ // Check voor alles gesubmit wordt, retrun true om verder te gaan
										    var success = functions.preSubmitCheck();
										    if(success){
											    submitAction(src, title, fonSuccess, encodeURIComponent(extraParam1), extraParam2, confirmMessage, functions);
										    }
									    }else{
										    submitAction(src, title, fonSuccess, encodeURIComponent(extraParam1), extraParam2, confirmMessage, functions);
									    }
                                    }else{
                                        submitAction(src, title, fonSuccess, encodeURIComponent(extraParam1), extraParam2, confirmMessage);
                                    }
                                        
                                    $(""body"").css({ overflow: 'inherit' });
 
                                    if(functions && functions.closeAction) functions.closeAction();
                                },
                                id: ""dialogOK"",
                                text: $(""<div/>"").html(submitBtn).text()
                              }



    dialogButtons[""Cancel""] = { click : function () {
                                        $(this).dialog(""destroy"");
                                        $(""#DialogLoader"").remove();
                                        $(""body"").css({ overflow: 'inherit' });
                                        $('.colorpicker').hide();
                                        if(functions && functions.closeAction) functions.closeAction();
                                        if (functions && functions.cancelCloseAction) functions.cancelCloseAction();
                                    },
                                id: ""dialogCancel"",
                                text: """);
            // Cancel destroys the dialog directly, hides any colour picker and runs closeAction
            // then cancelCloseAction; the close handler runs the same two callbacks when jQuery UI
            // closes it. The ids dialogOK and dialogCancel let the open handler tag both buttons
            // with data-testid values.
            @__w.Write(LS.Tr.Do("Cancel", (LS.Tr.TranslationEncoding)2));
            // The dialog starts with autoOpen false and opens only once content arrives. src gets
            // isLoad=true with the right separator: "edit.aspx?id=3" becomes
            // "edit.aspx?id=3&isLoad=true", "edit.aspx" becomes "edit.aspx?isLoad=true". Enter in
            // any input then clicks the button whose text contains the submit label unless it has
            // ui-state-disabled, so that label must not occur in another button's text.
            // extraParam2 is kept JSON- and URI-encoded in hidden #hiddendata, hidden #chksm
            // starts at 101010, and the first visible text input gets its caret at the end, errors
            // ignored.
            @__w.Write(@"""
                              }

    $(""#DialogLoader"").dialog({
    maxHeight: $(window).height(),
        autoOpen: false,
        modal: ""true"",
        width: ""auto"",
        title: title,
        resizable: false,
        draggable: false,
        buttons: dialogButtons,
        close: function (event, ui) {
            $(""#DialogLoader"").remove();
            $(""body"").css({ overflow: 'inherit' });
            if(functions && functions.closeAction) functions.closeAction();
            if (functions && functions.cancelCloseAction) functions.cancelCloseAction();
        },
        open: function (event, ui) {
            if(functions != undefined){
                if(functions.openCallback != undefined){
                    functions.openCallback();
                }
            }
            $(""body"").css({ overflow: 'hidden' });
            $('#DialogLoader form').css('height', 'auto');
            $(""#dialogOK"").attr(""data-testid"", ""button-ok"");
            $(""#dialogCancel"").attr(""data-testid"", ""button-cancel"");
        },
        create: function(event, ui) {
          $(""body"").css({ overflow: 'hidden' });
          $('#DialogLoader form').css('height', 'auto');
        },
        beforeClose: function(event, ui) {
          $(""body"").css({ overflow: 'inherit' });
          $('.colorpicker').hide();
        }
    });
    
    var alteredSrc = src;
    if (src.indexOf('?') != -1) alteredSrc = src+'&isLoad=true';
    else alteredSrc = src+'?isLoad=true'
    $(""#DialogLoader"").load(alteredSrc, function () {
        
        //reset position dialog
        $(""#DialogLoader"").dialog(""widget"").position({
            my: 'center',
            at: 'center',
            of: $(window)
        });
        //disable ENTER SUBMIT and trigger 'Ok' onclick
        $('#DialogLoader input').keypress(function (e) {
            if (e.which == 13) {
                e.preventDefault();
                if(!$("":button:contains('"" + $(""<div/>"").html(submitBtn).text() + ""')"").hasClass('ui-state-disabled')) $("":button:contains('"" + $(""<div/>"").html(submitBtn).text() + ""')"").trigger(""click"");
            }
        });

        if(extraParam2 != undefined) $(""#DialogLoader form"").append('<input style=""display: none;"" id=""hiddendata"" type=""text"" value=""' + encodeURIComponent(JSON.stringify(extraParam2)) + '""/>');
        $(""#DialogLoader form"").append('<input style=""display: none;"" id=""chksm"" type=""text"" value=""101010""/>');
        $(document).off('focusout', '#DialogLoader form input');
        $(document).on('focusout', '#DialogLoader form input', function() {
	    var chksm = '';
            $(""#DialogLoader form input:not(#chksm):not([type='checkbox'])"").each(function() {
                if(!$(this).parent().hasClass('aspNetHidden') && $(this).attr('type') != 'hidden' && $(this).attr('id') != 'hiddendata' && $(this).attr('type') != 'radio'){
                    var addtochksm = true;
                    switch($('#DialogLoader form').attr('id')) {
                        case 'frmAddRule':
                        case 'editrulefrm':
                            if($(this).attr('id') != 'name' && $(this).attr('id') != 'conditiontext1') addtochksm = false;
                            break;
                        case 'addagentfrm':
                        case 'addclientfrm':
                            if($(this).attr('id') != 'name' && $(this).attr('id') != 'email') addtochksm = false;
                            break;
                    }
                    if(addtochksm) {
                        chksm += $(this).val();
                    }
                }
            });
            var chksm2 = '';
	        for(var j = 0; j < chksm.length; j++) {
                var tempj = j;
                if(j > 14) j = chksm.length;
		        chksm2 += chksm.charCodeAt(tempj);
	        }
            $('#DialogLoader form #chksm').val(((chksm2 / 15) + """").replace('.', '').replace(',', '').substring(0, 10));
        });

        $(""#DialogLoader"").dialog(""open"");

        //close loading dialogscreen
        $(""#loadingDialog"").remove();

        //if not snmp password

        var first = $(""#DialogLoader form input[type='text']:visible"").first();
        try{
			SetCaretAtEnd(first[0]);
        }catch(e){}

    });
}

function SetDialogPosition(){  
    $(""#DialogLoader"").dialog(""widget"").position({
        my: 'center',
        at: 'center',
        of: $(window)
    });
}

function submitAction(src, title, fonSuccess, extraParam1, extraParam2, confirmMessage, functions){
	var form = $(""#DialogLoader"").find(""form"");
	var serial = form.serialize();
	if (form.length == 0) form = $(""#dialogpart form""); //if dialog !contain form => form is in dialogpart

	$("".required"", form).addClass(""nospecialsigns""); //auto add specialsign checking on required fields
	//remove no specialsigns from password fields
	$(""#password1"").removeClass(""nospecialsigns"");
	$(""#password"").removeClass(""nospecialsigns"");
    $(""#password2"").removeClass(""nospecialsigns"");
    $(""#password3"").removeClass(""nospecialsigns"");
    $(""#password4"").removeClass(""nospecialsigns"");
    $(""#clientSecret"").removeClass(""nospecialsigns"");
    $(""#certificateThumbprint"").removeClass(""nospecialsigns"");
    $(""#microsoftcloudserviceclientsecret"").removeClass(""nospecialsigns"");
    $(""#microsoftcloudservicecertificatethumbprint"").removeClass(""nospecialsigns"");
    $(""#clientSecretIncoming"").removeClass(""nospecialsigns"");
    $(""#clientSecretOutgoing"").removeClass(""nospecialsigns"");

	$('#DialogLoader form input:first-child').trigger('focusout');

	//Validate
	form.validate({
        errorPlacement: function (error, element) {},
		invalidHandler: function (e, validator) {
			var errors = validator.numberOfInvalids();
			if (errors) {
				$(""div[aria-describedby='DialogLoader']  .ui-dialog-buttonpane div.verror"").remove();
				$(""div[aria-describedby='DialogLoader']  .ui-dialog-buttonpane"").prepend(""<div class='verror' style='float:left;' data-cy='errormessage'></div>"");
				var message = """";
			  
				$(validator.errorList).each(function (key, val) {
					//only add unique errors
					if (message.indexOf(val.message) == -1) message += ""<span class='rred'>* "" + val.message + ""</span><br />"";
				});
				$(""div.verror"").html(message);
				$(""div.verror"").show();
                
                if(functions && functions.invalidCallback){
                    functions.invalidCallback(validator);
                }

			} else {
				$(""div.verror"").hide();
			}
		}
	});

	var isValid = form.valid();

	//CONFIRM CHECKS
	var message = """";
    var validNetbios = false;
    
    if(isValid){
    if($('#ScanningTarget option:selected').val() === undefined){
	    if(confirmMessage != undefined){
            if(typeof(confirmMessage) == 'object'){
                if(confirmMessage.confirm != undefined){
                    message = confirmMessage.confirm;
                }
            }else{
                message = confirmMessage;
            } 
	    }
        }else if($('#ScanningTarget option:selected').val() == 3 && confirmMessage.confirm != undefined){
            message = confirmMessage.confirm;
        }

        if(functions && functions.confirmCheck){
            message = functions.confirmCheck(form);
        }
    }

	if($("".netbios"", form).val() != undefined && $("".netbios"", form).val() != """"){                                                             
		var val = $("".netbios"", form).val() || """";
		var t = val[0] != ""."";
		if ($("".netbios"", form).hasClass(""windowslogin"")) val = val.substr(1, val.length);
        if(val.indexOf(""@"") == -1){
            if (val.indexOf(""."") != -1) message = ""<span class='rred'>A netbios name usually doesn't contain a '.',\n\r are you sure this is correct?</span> "";
            if (val.indexOf("" "") != -1 ) message = ""<span class='rred'>A netbios name usually doesn't contain a space,\n\r are you sure this is correct?</span>"";
         }
	} 

	if($("".workgroupadd"", form).val() != undefined && $("".workgroupadd"", form).val() != """"){                                                             
		var val = $("".workgroupadd"", form).val() || """";
		var t = val[0] != ""."";
        validNetbios = true;
        if (val.indexOf(""."") != -1) message = ""<span class='rred'>It is not possible for a workgroup name to contain a '.'</span> "";
        if(val.indexOf("" "") != -1 ) message = ""<span class='rred'>It is not possible for a workgroup name to contain a space</span>"";
	} 

	if($("".targetadd"", form).val() != undefined && $("".targetadd"", form).val() != """"){                                                             
		var val = $("".targetadd"", form).val() || """";
		var t = val[0] != ""."";
        validNetbios = true;
        if (val.indexOf(""."") != -1) message = ""<span class='rred'>It is not possible for a computer name to contain a '.'</span> "";
        if(val.indexOf("" "") != -1 ) message = ""<span class='rred'>It is not possible for a computer name to contain a space</span>"";
	} 



    if($(""[name='package']"",form).val() != undefined){
		var val = $(""[name='package']"",form).val();
		$.post('");
            // submitAction fires focusout on the first input, rerunning the checksum handler: it
            // joins the values of counted inputs (text-like only, not hidden, radio, checkbox,
            // #hiddendata or inside .aspNetHidden; rule and agent or client forms count only name
            // plus conditiontext1 or email), takes the char codes of the first 16 characters as
            // one decimal string, divides by 15, deletes the first '.' or ',' and keeps 10
            // characters. Values "ab" give "9798", 9798 / 15 = 653.2, stored as "6532"; nothing
            // counted gives "0". Validation errors are shown once each in a .verror box in the
            // button pane.
            @__w.Write(LS.General.PathPrefix());
            // Once validation passes, the confirm message comes from confirmMessage, a string or
            // an object's confirm property, when there is no #ScanningTarget select or its value
            // is 3, and functions.confirmCheck(form) overrides it. Name fields then override the
            // message: a .netbios value without '@' asks about a '.' or a space, skipping the
            // first character under class windowslogin, and the space wording wins when both
            // occur; .workgroupadd and .targetadd values with either character set validNetbios,
            // which turns the message into a blocking error. With a package field, this POST asks
            // whether the package shuts assets down.
            @__w.Write(@"deployment/DeploymentActions.aspx?action=IsShutDownPackage&packageID='+val , function (isShutDownPackage){
			if(isShutDownPackage != ""False"") {
				message = ""<img src='");
            // Any reply other than "False" replaces the message with the shutdown warning;
            // otherwise the earlier message stays, and an empty one makes CustomConfirmdialog call
            // back with true at once, so saving goes ahead without a dialog.
            @__w.Write(LS.General.PathPrefix());
            // A #txtshareusername value containing "admin" asks before saving, otherwise a normal
            // message asks, a blocking one is shown in .verror and stops, and no message saves.
            // saveDialog copies each data-encode="1" field, HTML-encoded, into the field with its
            // id plus "Encoded" and leaves the raw ones out of the body, then calls form.valid()
            // again, so invalid forms never post. File forms go through ajaxSubmit in an iframe
            // with raw fields blanked and restored if fonSuccess returns false; others post serial
            // plus extras, e.g. "name=a&ids=[1,2]&chksm=6532". The submitted flag blocks a second
            // post until refusal or failure.
            @__w.Write(@"images/Warning32.png' width='32' height='32'/><p style='display:inline-block;margin: 10px;'>This package will shut down/reboot all assets it is executed on.</br>Are you sure you want to proceed?</p>"";
			}
			CustomConfirmdialog(message, function (data) {
				 if (data) {
					saveDialog(src, fonSuccess, extraParam1, extraParam2);
				 }else return false;
			});
		});
	}else if($(""#txtshareusername"",form).val() != undefined){
        var username = $(""#txtshareusername"",form).val();
        if(username.indexOf(""admin"") > -1){
            message = ""This seems to be an admin account. Using an administrator account is a severe security risk! <br/>Are you sure you want to use these credentials?"";
		    CustomConfirmdialog(message, function (data) {
			    if (data) {
			    saveDialog(src, fonSuccess, extraParam1, extraParam2);
			    }else return false;
		    });
        }else{
            saveDialog(src, fonSuccess, extraParam1, extraParam2);
        }
    }else {
		if(message != '' && !validNetbios){
			CustomConfirmdialog(message, function (data) {
				 if (data) {
					saveDialog(src, fonSuccess, extraParam1, extraParam2);
				 }else return false;
			});
		}else if(validNetbios && message != '' ){
            $("".ui-dialog-buttonpane div.verror"").remove();
            $("".ui-dialog-buttonpane"").prepend(""<div class='verror' style='float:left;' data-cy='errormessage'></div>"");                
            $(""div.verror"").html(message);
			$(""div.verror"").show();
            return false;
        }else{
            saveDialog(src, fonSuccess, extraParam1, extraParam2);
        }
	}
}

function saveDialog(src, fonSuccess, extraParam1, extraParam2){
    var form = $(""#DialogLoader"").find(""form"");
    var fieldsToEncode = form.find('[data-encode=""1""]');
    if (fieldsToEncode.length > 0) {
        $.each(fieldsToEncode, function() {
            form.find('#' + $(this).attr('id') + 'Encoded').val(htmlEncode($(this).val()));
        });
    }
	var serial = form.find(':not([data-encode=""1""])').serialize();
    var isValid = form.valid();

    if (isValid) {
        //Add saving overlay
	    $(""#DialogLoader"").append(""<div class='loading' style='width:100%; height:100%; background-color:white; opacity:0.7; position:absolute; top:0;left:0;'></div>"");
        $(""#DialogLoader"").parent().find('button').addClass(""ui-state-disabled"");
        $(""#DialogLoader"").parent().find('button').prop(""disabled"", true);

	    //Save Dialog
		if($('#DialogLoader input[type=file]').length > 0 ) {
            let encodeFields = {};
            $.each(fieldsToEncode, function() {
                encodeFields[$(this).attr('id')] = $(this).val();
                $(this).val('');
            });
			var dataarray = {};
			if(extraParam1 != undefined && extraParam2 != undefined) dataarray[extraParam1] =JSON.stringify(extraParam2);
			dataarray['chksm'] = $('#DialogLoader form #chksm').val();
			$('#DialogLoader form').ajaxSubmit({
				url: src,
				type: 'POST',
				data: dataarray,
                dataType: 'json',
				iframe: true,
				complete: function (xhr) {
					var ret = fonSuccess(xhr.responseText);
					if (ret != false) {
						$(""#DialogLoader"").dialog('close');
						$(""#DialogLoader"").remove();
					} else {
                        $.each(fieldsToEncode, function() {
                            $(this).val(encodeFields[$(this).attr('id')]);
                        });

						//remove loading screen and try again
						$(""#DialogLoader .loading"").remove();
                        $(""#DialogLoader"").parent().find('button').removeClass(""ui-state-disabled"");
                        $(""#DialogLoader"").parent().find('button').prop(""disabled"", false);
					}
				},
				error: function(data ) {
                    $(""#DialogLoader"").parent().find('button').removeClass(""ui-state-disabled"");
                    $(""#DialogLoader"").parent().find('button').prop(""disabled"", false); 
                    CustomAlert(data);
                }
			});
		}
		else {
			if(!submitted){
				submitted = true;
				$.post(src, ((extraParam1 === undefined && extraParam2 === undefined) ? serial : serial + ""&"" + extraParam1 + ""="" + JSON.stringify(extraParam2)) + ""&chksm="" + $('#DialogLoader form #chksm').val(), function (data) {
					var ret = fonSuccess(data);
					if (ret != false) {
						$(""#DialogLoader"").dialog('destroy');
						$(""#DialogLoader"").remove();
                        
					} else {
						//remove loading screen and try again
						submitted = false;
						$(""#DialogLoader .loading"").remove();
                        $(""#DialogLoader"").parent().find('button').removeClass(""ui-state-disabled"");
                        $(""#DialogLoader"").parent().find('button').prop(""disabled"", false);
					}
				}).fail(function (xhr, status, error) {
					submitted = false;
					CustomAlert(xhr.responseText);
                    $(""#DialogLoader"").parent().find('button').removeClass(""ui-state-disabled"");
                    $(""#DialogLoader"").parent().find('button').prop(""disabled"", false);
				});
			}
		}
    }
}

function SetCaretAtEnd(elem) {
        var elemLen = elem.value.length;
        // For IE Only
        if (document.selection) {
            // Set focus
            elem.focus();
            // Use IE Ranges
            var oSel = document.selection.createRange();
            // Reset position to 0 & then set at end
            oSel.moveStart('character', -elemLen);
            oSel.moveStart('character', elemLen);
            oSel.moveEnd('character', 0);
            oSel.select();
        }
        else if (elem.selectionStart || elem.selectionStart == '0') {
            // Firefox/Chrome
            elem.selectionStart = elemLen;
            elem.selectionEnd = elemLen;
            elem.focus();
        } // if
    } // SetCaretAtEnd()

// this dialog is used to place over a StandardDialog, and send data back to that dialog once this one closes 
window.numberOfAppendDialogs = 0;
function StandardAppendDialog(src, title, fonSuccess, wide, extraParam, extraParam2) {
    window.numberOfAppendDialogs++;
    //open loading dialogscreen
    $(""body"").append(""<div id='loadingDialogAppend"" + window.numberOfAppendDialogs + ""' class='loadingDialogAppend ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1001;'><style type='text/css'>.appendDialog form {height: 650px;}</style><img class='loadingGif' style='position:fixed;top:50%;left:50%; z-index: 1003;' src='");
            // Each call increments window.numberOfAppendDialogs and suffixes every id with it, so
            // a dialog opened over another gets DialogLoaderAppend2 above DialogLoaderAppend1.
            // Every handler below rebuilds its selector from the counter's value when it runs, not
            // when it was created, so all of them act on the topmost append dialog and the counter
            // has to drop exactly when that dialog goes away.
            @__w.Write(LS.General.PathPrefix());
            // The spinner overlay gets its own loadingDialogAppendN id, so it does not touch a
            // StandardDialog's #loadingDialog underneath.
            @__w.Write(@"images/loading.gif' /></div>"");
    if (fonSuccess == undefined) fonSuccess = function (data) { };
    $(""body"").append(""<div id='DialogLoaderAppend"" + window.numberOfAppendDialogs + ""' class='appendDialog' style='min-width: 350px;'><img class='loadingGif' src='");
            // fonSuccess defaults to a no-op; as in saveDialog, a return of false keeps the dialog
            // open.
            @__w.Write(LS.General.PathPrefix());
            // wide sets the width, falling back to "auto"; like StandardDialog, the dialog starts
            // closed and opens only after its content has loaded.
            @__w.Write(@"images/loading.gif' /></div>"");

    $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).dialog({
     maxHeight: $(window).height(),
        autoOpen: false,
        modal: ""true"",
        width: wide == undefined ? ""auto"" : wide,
        title: title,
        resizable: false,
        draggable: false,

        buttons: {
            """);
            // The OK button's key is the translated OK; its visible text is set separately below.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            // The OK click disables the dialog's buttons, prepares data-encode fields and the
            // nospecialsigns classes as submitAction does, validates, and asks through the native
            // confirm() when the .netbios value contains '.', a refusal counting as invalid. On
            // success the server's reply is written into #ToAppend inside the StandardDialog's
            // #DialogLoader, which is how the underlying form receives it, then the top dialog is
            // removed and the counter decremented. The buttons are re-enabled at the end of this
            // handler, before any post has finished.
            @__w.Write(@""": { click : function () {
                $('#DialogLoaderAppend' + window.numberOfAppendDialogs).next().find('.ui-dialog-buttonset button').button('disable');

                var form = $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).find(""form"");
                var fieldsToEncode = form.find('[data-encode=""1""]');
                if (fieldsToEncode.length > 0) {
                    $.each(fieldsToEncode, function() {
                        form.find('#' + $(this).attr('id') + 'Encoded').val(htmlEncode($(this).val()));
                    });
                }
                var serial = form.find(':not([data-encode=""1""])').serialize();


                if (form.length == 0) form = $(""#dialogpart form""); //if dialog !contain form => form is in dialogpart

                $("".required"", form).addClass(""nospecialsigns""); //auto add specialsign checking on required fields
                //remove no specialsigns from password fields
                $(""#password1"").removeClass(""nospecialsigns"");
                $(""#password"").removeClass(""nospecialsigns"");
                $(""#password2"").removeClass(""nospecialsigns"");
                $(""#password3"").removeClass(""nospecialsigns"");
                $(""#password4"").removeClass(""nospecialsigns"");
                $(""#clientSecret"").removeClass(""nospecialsigns"");
                $(""#certificateThumbprint"").removeClass(""nospecialsigns"");
                $(""#microsoftcloudserviceclientsecret"").removeClass(""nospecialsigns"");
                $(""#microsoftcloudservicecertificatethumbprint"").removeClass(""nospecialsigns"");
                $(""#clientSecretIncoming"").removeClass(""nospecialsigns"");
                $(""#clientSecretOutgoing"").removeClass(""nospecialsigns"");

                $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form input:first-child').trigger('focusout');

                //Validate
                form.validate({
                    errorPlacement: function (error, element) {
                        //error.appendTo(element.parent().next());
                        //element.parent().append(""<span class='rred'>*</span>"");


                    },
                    invalidHandler: function (e, validator) {
                        var errors = validator.numberOfInvalids();
                        if (errors) {
                            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" + div.ui-dialog-buttonpane div.verror"").remove();
                            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" + div.ui-dialog-buttonpane"").prepend(""<div class='verror' style='float:left;' data-cy='errormessage'></div>"");
                            var message = """";
                       
                            $(validator.errorList).each(function (key, val) {
                                //only add unique errors
                                if (message.indexOf(val.message) == -1) message += ""<span class='rred'>* "" + val.message + ""</span><br />"";
                            });
                            $(""div.verror"").html(message);
                            $(""div.verror"").show();
                        } else {
                            $(""div.verror"").hide();
                        }
                    }
                });
                var isValid = form.valid();
                //CONFIRM CHECKS
                var val = $("".netbios"", form).attr(""value"") || """";
                var t = val[0] != ""."";
                if ($("".netbios"", form).hasClass(""windowslogin"")) val = val.substr(1, val.length);
                if (val.indexOf(""."") != -1) {
                    var v = confirm(""A netbiosname normally doesn't contains a '.',\n\r are you sure this is correct?"");
                    if (!v) isValid = false;
                }

                if (isValid) {

                    //Add saving overlay
                    $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).append(""<div class='loading' style='width:100%; height:100%; background-color:white; opacity:0.7; position:absolute; top:0;left:0;'></div>"");

                    //Save Dialog
                    if($('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' input[type=file]').length > 0) {
                        let encodeFields = {};
                        $.each(fieldsToEncode, function() {
                            encodeFields[$(this).attr('id')] = $(this).val();
                            $(this).val('');
                        });
			            var dataarray = {};
			            dataarray['chksm'] = $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form #chksm').val();
			            $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form').ajaxSubmit({
					            url: src,
					            type: 'POST',
					            data: dataarray,
                                dataType: 'json',
					            iframe: true,
					            complete: function (xhr) {
						            var ret = fonSuccess(xhr.responseText);
						            if (ret != false) {
                                        $(""#DialogLoader #ToAppend"").val(xhr.responseText);
							            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs ).dialog('close');
							            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs ).remove();
                                        window.numberOfAppendDialogs--;
						            } else {
                                        $.each(fieldsToEncode, function() {
                                            $(this).val(encodeFields[$(this).attr('id')]);
                                        });
							            //remove loading screen and try again
							            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" .loading"").remove();
						            }
					            },
					            error: function(data ) { CustomAlert(data); }
			            });
		            }
                    else {
                        $.post(src, serial + ""&chksm="" + $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form #chksm').val(), function (data) {
                            var ret = fonSuccess(data);
                            if (ret != false) {
                                $(""#DialogLoader #ToAppend"").val(data);
                                $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).dialog('destroy');
                                $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).remove();
                                window.numberOfAppendDialogs--;
                            } else {
                                //remove loading screen and try again
                                $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" .loading"").remove();
                            }
                        }).fail(function (xhr, status, error) {
                            CustomAlert(xhr.responseText);
                            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).dialog(""destroy"");
                            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).remove();
                            $(""body"").css(""overflow"", ""auto"");
                            window.numberOfAppendDialogs--;
                        });
                    }
                }
                $('#DialogLoaderAppend' + window.numberOfAppendDialogs).next().find('.ui-dialog-buttonset button').button('enable');
                return false;
            }, 'class': 'dialogOK',
               'text' : (extraParam2 === undefined) ? '");
            // When extraParam2 is given, the OK text is extraParam2 with camelCase split into
            // words, the rule StandardDialog applies to extraParam1; in this function extraParam
            // is the data sent with the load and extraParam2 is only a label.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@"' : extraParam2.replace(/([a-z])([A-Z])/g, '$1 $2') },
            '");
            // Cancel's key and its text come from the same translation; the OK and Cancel keys
            // must differ, or the second entry in the buttons object replaces the first.
            @__w.Write(LS.Tr.Do("Cancel", (LS.Tr.TranslationEncoding)2));
            // Cancel destroys and removes the top dialog and decrements the counter; the close
            // handler below also removes and decrements when jQuery UI closes the dialog.
            @__w.Write(@"': { click : function () {
                $(this).dialog(""destroy"");
                $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).remove();
               // $(""body"").css(""overflow"", ""auto"");
                window.numberOfAppendDialogs--;
            }, 'class': 'dialogCancel',
               'text' : '");
            // After this label, content is fetched with .load(src, {data: extraParam}); passing an
            // object makes jQuery send it as a POST. Enter clicks .dialogOK unless its class
            // string contains "disabled", and the same #chksm checksum as StandardDialog is kept
            // current, except that radio inputs are counted here. The focusout handler is bound
            // per counter value, so a later dialog at the same depth replaces it, and the first
            // text input is focused once the dialog opens.
            @__w.Write(LS.Tr.Do("Cancel", (LS.Tr.TranslationEncoding)2));
            // The autosuggest object lives under base, which is created as melrelia only when that
            // global does not exist; loading the script a second time finds base.ajlist set and
            // shows an error alert. Options are merged by type: any option whose type differs from
            // the default's is replaced, so {delay: "500"} falls back to 900 while {delay: 500} is
            // kept, and options without a default, such as script and callback, pass through. The
            // key handlers are assigned as properties, replacing any set before, and browser
            // autocomplete is switched off.
            @__w.Write(@"' }   
        },
        close: function (event, ui) {
            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).remove();
            window.numberOfAppendDialogs--;

        },
        open: function (event, ui) {
            $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form').css('height', 'auto');
        }

    });


    $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).load(src, {data: extraParam}, function () {



        //reset position dialog
        $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs).dialog(""widget"").position({
            my: 'center',
            at: 'center',
            of: $(window)
        });
        //disable ENTER SUBMIT and trigger 'Ok' onclick
        $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' input').keypress(function (e) {
            if ( $('#DialogLoaderAppend'+ window.numberOfAppendDialogs).next().find("".dialogOK"").attr('class').indexOf('disabled') == -1) {
                if (e.which == 13) {
                    e.preventDefault();
                    $('#DialogLoaderAppend'+ window.numberOfAppendDialogs).next().find("".dialogOK"").click();
                }
            }
        });

        $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" form"").append('<input style=""display: none;"" id=""chksm"" type=""text"" value=""101010""/>');
        $(document).off('focusout', '#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form input');
        $(document).on('focusout', '#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form input', function() {
            var chksm = '';
            $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" form input:not(#chksm):not([type='checkbox'])"").each(function() {
                if(!$(this).parent().hasClass('aspNetHidden')  && $(this).attr('type') != 'hidden' && $(this).attr('id') != 'hiddendata'){
                    var addtochksm = true;
                    switch($('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form').attr('id')) {
                        case 'frmAddRule':
                        case 'editrulefrm':
                            if($(this).attr('id') != 'name' && $(this).attr('id') != 'conditiontext1') addtochksm = false;
                            break;
                        case 'addagentfrm':
                        case 'addclientfrm':
                            if($(this).attr('id') != 'name' && $(this).attr('id') != 'email') addtochksm = false;
                            break;
                    }
                    if(addtochksm) {
                        chksm += $(this).val();
                    }
                }
            });
            var chksm2 = '';
	        for(var j = 0; j < chksm.length; j++) {
                var tempj = j;
                if(j > 14) j = chksm.length;
		        chksm2 += chksm.charCodeAt(tempj);
	        }
            $('#DialogLoaderAppend' + window.numberOfAppendDialogs + ' form #chksm').val(((chksm2 / 15) + """").replace('.', '').replace(',', '').substring(0, 10));
        });  

        $(""#DialogLoaderAppend""+ window.numberOfAppendDialogs).dialog(""open"");
        //close loading dialogscreen
        $(""#loadingDialogAppend""+ window.numberOfAppendDialogs).remove();


        //if not snmp password

        var first = $(""#DialogLoaderAppend"" + window.numberOfAppendDialogs + "" form input[type='text']"").first();
        first.focus(); //focus on first TEXTBOX
      

        //var table = $.fn.dataTable.fnTables(true);
        //for (var i = 0; i < table.length; i++) {
        //    $(table[i]).dataTable().fnAdjustColumnSizing();
        //}

 

    });
}


 if (typeof (melrelia) == ""undefined"")
     base = melrelia = {};
 if (typeof (base.ajlist) == ""undefined"")
     base.ajlist = {};
 else
     CustomAlert(""ajlist is already set!"",""Javascript error!"", ""error"");
 // The main function
 base.ajlist = function (id, param) {
     // no DOM - give up!

     if (!document.getElementById)
         return 0;
     // get field via DOM
     this.fld = base.DOM.gE(id);
     if (!this.fld)
         return 0;
     // init variables
     this.sInp = """";
     this.nInpC = 0;
     this.aSug = [];
     this.iHigh = 0;
     // parameters object
     this.oP = param ? param : {};

     // defaults	
     var k, def =
		{
		    minchars: 1,
		    meth: ""get"",
		    varname: ""input"",
		    className: ""ajlist"",
		    timeout: 10000,
		    delay: 900,
		    offsety: 0,
		    shownoresults: false,
		    noresults: ""No results!"",
		    maxheight: 250,
		    cache: false,
		    maxentries: 25
		};
     // Now take user override
     for (k in def) {
         if (typeof (this.oP[k]) != typeof (def[k]))
             this.oP[k] = def[k];
     }
     // set keyup handler for field
     // and prevent autocomplete from client
     var p = this;
     // NOTE: not using addEventListener because UpArrow fired twice in Safari
     //base.DOM.addEvent( this.fld, 'keyup', function(ev){ return pointer.onKeyPress(ev); } );
     this.fld.onkeypress = function (ev) { return p.onKeyPress(ev); };
     this.fld.onkeyup = function (ev) { return p.onKeyUp(ev); };
     this.fld.onkeydown = function (ev) { return p.onKeyDown(ev); };
     // Disable browser autocomplete option
     this.fld.setAttribute(""autocomplete"", ""off"");
 };

 base.ajlist.prototype.onKeyPress = function (ev) {
     var key = (window.event) ? window.event.keyCode : ev.keyCode;
     // set responses to keydown events in the field
     // this allows the user to use the arrow keys to scroll through the results
     // ESCAPE clears the list
     // TAB sets the current highlighted value
     var RETURN = 13;
     var TAB = 9;
     var ESC = 27;
     var ARRUP = 38;
     var ARRDN = 40;

     var bubble = 1;
     switch (key) {
         case RETURN:
             this.setHighlightedValue();
             bubble = 1;
             break;

         case ESC:
             this.clearSuggestions();
             break;
     }
     return bubble;
 };

 base.ajlist.prototype.onKeyDown = function (ev) {
     var key = (window.event) ? window.event.keyCode : ev.keyCode;
     // set responses to keydown events in the field
     // this allows the user to use the arrow keys to scroll through the results
     // ESCAPE clears the list
     // TAB sets the current highlighted value
     var ARRUP = 38;
     var ARRDN = 40;
     var bubble = 1;

     switch (key) {
         case ARRUP:
             this.changeHighlight(key);
             bubble = 0;
             break;
         case ARRDN:
             this.changeHighlight(key);
             bubble = 0;
             break;
     }
     return bubble;
 };

 base.ajlist.prototype.onKeyUp = function (ev) {
     var key = (window.event) ? window.event.keyCode : ev.keyCode;
     // set responses to keydown events in the field
     // this allows the user to use the arrow keys to scroll through the results
     // ESCAPE clears the list
     // TAB sets the current highlighted value
     var ARRUP = 38;
     var ARRDN = 40;
     var bubble = 1;

     switch (key) {
         /*case ARRUP:
         this.changeHighlight(key);
         bubble = 0;
         break;
         case ARRDN:
         this.changeHighlight(key);
         bubble = 0;
         break;*/ 
         default:
             this.getSuggestions(this.fld.value);
     }
     
     return bubble;
 };

 base.ajlist.prototype.getSuggestions = function (val) {
     // if input stays the same, do nothing
     if (val == this.sInp)
         return 0;
     if (val == """")
     // kill list
         base.DOM.remE(this.idAs);
     this.sInp = val;
     // input length is less than the min required to trigger a request
     // do nothing
     if (val.length < this.oP.minchars) {
         this.aSug = [];
         this.nInpC = val.length;
         return 0;
     }
     var ol = this.nInpC; // old length
     this.nInpC = val.length ? val.length : 0;
     // if caching enabled, and user is typing (ie. length of input is increasing)
     // filter results out of aSuggestions from last request
     var l = this.aSug.length;
     if (this.nInpC > ol && l && l < this.oP.maxentries && this.oP.cache) {
         var arr = [];
         for (var i = 0; i < l; i++) {
             if (this.aSug[i].value.substr(0, val.length).toLowerCase() == val.toLowerCase())
                 arr.push(this.aSug[i]);
         }
         this.aSug = arr;

         this.createList(this.aSug);
         return false;
     }
     else
     // do new request
     {
         var pointer = this;
         var input = this.sInp;
         clearTimeout(this.ajID);
         this.ajID = setTimeout(function () { pointer.doAjaxRequest(input) }, this.oP.delay);
     }
     return false;
 };

 base.ajlist.prototype.doAjaxRequest = function (input) {
     // check that saved input is still the value of the field
     if (input != this.fld.value)
         return false;

     var pointer = this;

     //this.fld.className = this.hoverClass;
     // create ajax request
     if (typeof (this.oP.script) == ""function"")
         var url = this.oP.script(encodeURIComponent(this.sInp));
     else
         var url = this.oP.script + this.oP.varname + ""="" + encodeURIComponent(this.sInp);

     if (!url)
         return false;

     var meth = this.oP.meth;
     var input = this.sInp;

     var onSuccessFunc =
		function (req) {
		    pointer.ResetLoading();
		    pointer.setSuggestions(req, input);
		};
     var onErrorFunc =
		function (status) {
		    pointer.ResetLoading();
		    //CustomAlert(""AJAX error: ""+status);
		};

     // Set loading class
     //this.oP.oldClass = this.fld.className;
     //this.fld.className  = this.oP.loadingClass;

     var myAjax = new base.Ajax();
     myAjax.makeRequest(""");
            // onKeyPress handles Enter (take the highlighted entry) and Esc (clear), onKeyDown
            // moves the highlight on the arrow keys and returns 0, and every key release calls
            // getSuggestions. That ignores an unchanged value, removes the list on empty input and
            // below minchars only resets state; with cache on and the input growing it filters the
            // last results by prefix, else it restarts a delay timer (900 ms default) so only the
            // last key of a burst sends a request. doAjaxRequest drops the request if the field
            // changed meanwhile and always calls autosuggest.aspx with q; the script option only
            // decides whether to continue.
            @__w.Write(LS.General.PathPrefix());
            // The reply text is parsed as XML; each <r> record needs t, i, s, l and e children,
            // since a missing one makes the [0] lookup throw, and l becomes the entry's value, e
            // its info line and i its image. setSuggestions drops replies whose input no longer
            // matches the field. createList wraps the first case-insensitive match in <em>: input
            // "ver" against "Server01" gives "Ser<em>ver</em>01". An empty info becomes one space
            // so every row gets a line break and equal height, and an info of "." adds the break
            // without text.
            @__w.Write(@"autosuggest.aspx?q="" + encodeURIComponent(input), meth, onSuccessFunc, onErrorFunc);
 };

 base.ajlist.prototype.ResetLoading = function () {
     // Restore old class name
     //this.fld.className = this.oP.oldClass;
 }

 base.ajlist.prototype.ParseResponse = function (req) {
     // Perform AJAX response action
     var xml = req.responseXML;
     xml = req.responseText;
     // traverse xml
     // XML dom is required to parse the response

    try // Firefox, Mozilla, Opera, etc.
	{
        parser = new DOMParser();
        xmlDoc = parser.parseFromString(xml, ""text/xml"");
    }
    catch (e) {
        //CustomAlert(""AJAX error"" + e);
        return null;
    }

     xml = xmlDoc;
     // Get records with <r>
     var list = xml.getElementsByTagName('r');
     // Populate the list
     for (i = 0; i < list.length; i++) {
         var image, name, desc;
         image = name = desc = """";

         sdom = list[i].getElementsByTagName(""t"");
         if (sdom[0].childNodes.length > 0) {
             t = sdom[0].childNodes[0].nodeValue;
         }


         sdom = list[i].getElementsByTagName(""i"");
         if (sdom[0].childNodes.length > 0) {
             image = sdom[0].childNodes[0].nodeValue;
         }

         sdom = list[i].getElementsByTagName(""s"");
         if (sdom[0].childNodes.length > 0) {
             s = sdom[0].childNodes[0].nodeValue;
         }
         sdom = list[i].getElementsByTagName(""l"");
         if (sdom[0].childNodes.length > 0) {
             name = sdom[0].childNodes[0].nodeValue;
         }

         sdom = list[i].getElementsByTagName(""e"");
         if (sdom[0].childNodes.length > 0) {
             desc = sdom[0].childNodes[0].nodeValue;
         }
         // Add this details to the map to show and pass it back to caller
         this.aSug.push(
			{
			    'id': i,
			    'value': name,
			    'info': desc,
			    'image': image, // Follwing are just for passing params back
			    't': t,
			    'i': image,
			    's': s,
			    'l': name,
			    'e': desc
			}
		);
     }
 }

 base.ajlist.prototype.setSuggestions = function (req, input) {
     // if field input no longer matches what was passed to the request
     // don not show the suggestions
     if (input != this.fld.value)
         return false;
     // Clear existing list
     this.aSug = [];
     this.ParseResponse(req);
     this.idAs = ""as_"" + this.fld.id;
     this.createList(this.aSug);
 };

 base.ajlist.prototype.createList = function (arr) {
     var pointer = this;
     // get rid of old list
     // and clear the list removal timeout
     base.DOM.remE(this.idAs);
     this.killTimeout();
     // if no results, and shownoresults is false, do nothing
     if (arr.length == 0 && !this.oP.shownoresults)
         return false;
     // create holding div
     var div = base.DOM.cE(""div"", { id: this.idAs, className: this.oP.className });
     // create and populate ul
     var ul = base.DOM.cE(""ul"", { id: ""as_ul"" });
     // loop throught arr of suggestions
     // creating an LI element for each suggestion
     for (var i = 0; i < arr.length; i++) {
         // format output with the input enclosed in a EM element
         // (as HTML, not DOM)
         var val = htmlEncode(arr[i].value);
          this.sInp = htmlEncode(this.sInp);
         var st = val.toLowerCase().indexOf(this.sInp.toLowerCase());
      
         var output = val.substring(0, st) + ""<em>"" + val.substring(st, st + this.sInp.length) + ""</em>"" + val.substring(st + this.sInp.length);
         var span = base.DOM.cE(""span"", {}, output, true);
         if (arr[i].info == """") {
             arr[i].info = "" ""; //Don't eliminate empty row to make the
             // row height same
         }
         if (arr[i].info != """") {
             var br = base.DOM.cE(""br"", {});
             span.appendChild(br);
             if (arr[i].info != ""."") {
                 var small = base.DOM.cE(""small"", {}, arr[i].info);
                 span.appendChild(small);
             }
         }

         var a = base.DOM.cE('a', { href: '");
            // Each entry's link points to goto.aspx with the record's s and t values; clicking it
            // copies the highlighted entry into the field and submits the page's first form.
            @__w.Write(LS.General.PathPrefix());
            // Links carry name = index + 1, which setHighlight treats as the 1-based row, so
            // hovering highlights that row. The list sits under the field at getPos plus the
            // field's height and offsety, as wide as the field, and removes itself after timeout
            // ms (10000 by default); hovering it cancels that and leaving restarts a 2000 ms
            // timer. changeHighlight clamps to 1 through the row count, so Down on the last row
            // and Up on the first stay put.
            @__w.Write(@"goto.aspx?s=' + (arr[i].s === undefined ? '' : arr[i].s) + '&t=' + (arr[i].t === undefined ? '' : arr[i].t) + '&l=' + (arr[i].name === undefined ? '' : arr[i].name) });
         var iDiv = base.DOM.cE(""div"", { className: ""image"" });
         iDiv.style.backgroundImage = ""url('"" + this.oP.imageBase + arr[i].image + ""')"";
         //CustomAlert(""url('"" + this.oP.imageBase + arr[i].image + ""')"");
         var rDiv = base.DOM.cE(""div"", { className: ""right"" });
         rDiv.appendChild(span);
         a.appendChild(iDiv);
         a.appendChild(rDiv);
         var hc = '';
         hc += '<table width=""100%""><tr><td valign=""top"" width=""16"">';
         hc += '<img src=""' + this.oP.imageBase + arr[i].image + '"" width=""12"" height=""12"" align=""absbottom"" style=""margin-top: 2px;""/>';
         hc += '</td><td><div>' + span.innerHTML + '</div></td></tr></table>';
         //alert(hc);
         a.innerHTML = hc;
         // Set link params
         a.name = i + 1;
         a.onclick = function () {
             pointer.setHighlightedValue();
             document.forms[0].submit();
             return false;

         };
         a.onmouseover = function () { pointer.setHighlight(this.name); };
         // Create list ele
         var li = base.DOM.cE(""li"", {});
         if (i == arr.length - 1)
             li.style.border = ""0px"";
         //span.style.backgroundImage= ""url('"" + this.oP.imageBase + arr[i].image + ""')"";
         li.appendChild(a);
         ul.appendChild(li);
     }

     // no results
     if (arr.length == 0 && this.oP.shownoresults) {
         var li = base.DOM.cE(""li"", { className: ""as_warning"" }, this.oP.noresults);
         ul.appendChild(li);
     }

     div.appendChild(ul);
     // get position of target textfield
     // position holding div below it
     // set width of holding div to width of field
     var pos = base.DOM.getPos(this.fld);
     div.style.left = pos.x + ""px"";
     div.style.top = (pos.y + this.fld.offsetHeight + this.oP.offsety) + ""px"";
     div.style.width = this.fld.offsetWidth + ""px"";
     // set mouseover functions for div
     // when mouse pointer leaves div, set a timeout to remove the list after an interval
     // when mouse enters div, kill the timeout so the list won't be removed
     div.onmouseover = function () { pointer.killTimeout() };
     div.onmouseout = function () { pointer.resetTimeout() };
     // add DIV to document
     //alert(div.innerHTML);
     //CustomAlert(""left: "" + pos.x);
     document.getElementsByTagName(""body"")[0].appendChild(div);
     // currently no item is highlighted
     this.iHigh = 0;
     // remove list after an interval
     var pointer = this;
     this.toID = setTimeout(function () { pointer.clearSuggestions() }, this.oP.timeout);
 };

 base.ajlist.prototype.changeHighlight = function (key) {
     var list = base.DOM.gE(""as_ul"");
     if (!list)
         return false;

     var n;

     if (key == 40)
         n = this.iHigh + 1;
     else if (key == 38)
         n = this.iHigh - 1;
     if (n > list.childNodes.length)
         n = list.childNodes.length;
     if (n < 1)
         n = 1;

     this.setHighlight(n);
 };

 base.ajlist.prototype.setHighlight = function (n) {
     var list = base.DOM.gE(""as_ul"");
     if (!list)
         return false;

     if (this.iHigh > 0)
         this.clearHighlight();

     this.iHigh = Number(n);
     list.childNodes[this.iHigh - 1].className = ""as_highlight"";
     this.killTimeout();
 };

 base.ajlist.prototype.clearHighlight = function () {
     var list = base.DOM.gE(""as_ul"");
     if (!list)
         return false;

     if (this.iHigh > 0) {
         list.childNodes[this.iHigh - 1].className = """";
         this.iHigh = 0;
     }
 };

 base.ajlist.prototype.setHighlightedValue = function () {
     if (this.iHigh) {
         this.sInp = this.fld.value = this.aSug[this.iHigh - 1].value;

         // move cursor to end of input (safari)
         this.fld.focus();
         if (this.fld.selectionStart)
             this.fld.setSelectionRange(this.sInp.length, this.sInp.length);
     }
     // pass selected object to callback function, if exists
     if (typeof (this.oP.callback) == ""function"") {
         if ((this.iHigh - 1) != -1) {
             this.oP.callback(this.aSug[this.iHigh - 1]);
         }
         else {
             this.oP.callback(null);
         }
     }
     if (this.iHigh)
         this.clearSuggestions();
 };

 base.ajlist.prototype.killTimeout = function () {
     clearTimeout(this.toID);
 };

 base.ajlist.prototype.resetTimeout = function () {
     clearTimeout(this.toID);
     var pointer = this;
     this.toID = setTimeout(function () { pointer.clearSuggestions() }, 2000);
 };
 base.ajlist.prototype.clearSuggestions = function () {

     this.killTimeout();
     this.iHigh = -1;
     var ele = base.DOM.gE(this.idAs);
     var pointer = this;
     if (ele) {
         var fade = new base.Fader(ele, 1, 0, 250, function () { base.DOM.remE(pointer.idAs) });
     }
 };

 // AJAX PROTOTYPE _____________________________________________

 if (typeof (base.Ajax) == ""undefined"")
     base.Ajax = {}; base.Ajax = function () {
         this.req = {};
         this.isIE = false;
     }; base.Ajax.prototype.makeRequest = function (url, meth, onComp, onErr) {

         if (meth != ""POST"")
             meth = ""GET"";

         this.onComplete = onComp;
         this.onError = onErr;

         var pointer = this;
         //alert(url);

         // branch for native XMLHttpRequest object
         if (window.XMLHttpRequest) {
             this.req = new XMLHttpRequest();
             this.req.onreadystatechange = function () { pointer.processReqChange() };
             this.req.open(""GET"", url, true); //
             this.req.send(null);
             // branch for IE/Windows ActiveX version
         }
         else if (window.ActiveXObject) {
             this.req = new ActiveXObject(""Microsoft.XMLHTTP"");
             if (this.req) {
                 this.req.onreadystatechange = function () { pointer.processReqChange() };
                 this.req.open(meth, url, true);
                 this.req.send();
             }
         }
     };

 base.Ajax.prototype.processReqChange = function () {

     // only if req shows ""loaded""
     if (this.req.readyState == 4) {
         // only if ""OK""
         //CustomAlert(""response "" + this.req.responseText); 
         if (this.req.status == 200) {
             this.onComplete(this.req);
         } else {
             this.onError(this.req.status);
         }
     }
 };

 // DOM PROTOTYPE _____________________________________________

 if (typeof (base.DOM) == ""undefined"")
     base.DOM = {}; /* create element */
 base.DOM.cE = function (type, attr, cont, html) {
     var ne = document.createElement(type);
     if (!ne)
         return 0;

     for (var a in attr)
         ne[a] = attr[a];

     var t = typeof (cont);
     if (t == ""string"" && !html) {
         if (cont == "" "") {
             // Add blank if it is blank
             ne.innerHTML = ""&nbsp;"";
         }
         else
             ne.appendChild(document.createTextNode(cont));
     }
     else if (t == ""string"" && html) {
         ne.innerHTML = cont;
     }
     else if (t == ""object"")
         ne.appendChild(cont);

     return ne;
 }; /* get element */
 base.DOM.gE = function (e) {
     var t = typeof (e);
     if (t == ""undefined"")
         return 0;
     else if (t == ""string"") {
         var re = document.getElementById(e);
         if (!re)
             return 0;
         else if (typeof (re.appendChild) != ""undefined"")
             return re;
         else
             return 0;
     }
     else if (typeof (e.appendChild) != ""undefined"")
         return e;
     else
         return 0;
 }; /* remove element */
 base.DOM.remE = function (ele) {
     var e = this.gE(ele);

     if (!e)
         return 0;
     else
         e.outerHTML = ""  "";
     try {
         if (e.parentNode.removeChild(e))
             return true;
         else
             return 0;
     }
     catch (err) {
         return 0;
     }
 }; /* get position */
 base.DOM.getPos = function (e) {
     var e = this.gE(e);

     var obj = e;

     var curleft = 0;
     if (obj.offsetParent) {
         while (obj.offsetParent) {
             curleft += obj.offsetLeft;
             obj = obj.offsetParent;
         }
     }
     else if (obj.x)
         curleft += obj.x;

     var obj = e;

     var curtop = 0;
     if (obj.offsetParent) {
         while (obj.offsetParent) {
             curtop += obj.offsetTop;
             obj = obj.offsetParent;
         }
     }
     else if (obj.y)
         curtop += obj.y;

     return { x: curleft, y: curtop };
 };

 // FADER PROTOTYPE 
 base.Fader = {};

 base.Fader = function (ele, from, to, fadetime, callback) {
     if (!ele)
         return 0;

     this.e = ele;

     this.from = from;
     this.to = to;

     this.cb = callback;

     this.nDur = fadetime;

     this.nInt = 50;
     this.nTime = 0;

     var p = this;
     this.nID = setInterval(function () { p._fade() }, this.nInt);
 };
 base.Fader.prototype._fade = function () {
     this.nTime += this.nInt;

     var ieop = Math.round(this._tween(this.nTime, this.from, this.to, this.nDur) * 100);
     var op = ieop / 100;
     this.e.style.opacity = op;

     if (this.nTime == this.nDur) {
         clearInterval(this.nID);
         if (this.cb != undefined)
             this.cb();
     }
 }; base.Fader.prototype._tween = function (t, b, c, d) {
     return b + ((c - b) * (t / d));
 };


 // hover box

 // variable to have cancel timer
 var ct;
 // Timer for closing the popup div
 var popup_close_time = 100;
 // mouse hover wait time to fire AJAX timer
 var popup_hover_wait_time = 40;
 var pcancel = false;
 var popup_dont_show = false;
 var popup_div_id = ""#load"";
 var popup_ajax_pane = ""#ac"";
 var popup_selector = "".popup"";
 var popup_ajax_url = """);
            // Before this, base.Ajax sends GET whenever XMLHttpRequest exists and calls onComplete
            // only on status 200, onError otherwise; base.DOM.cE copies attr entries as properties
            // and turns content of one space into &nbsp;, gE returns the element or 0, and getPos
            // sums offsetLeft and offsetTop up the offsetParent chain. base.Fader steps every 50
            // ms along a linear tween, so a 250 ms fade from 1 to 0 sets opacity 0.8, 0.6, 0.4,
            // 0.2, 0 and then runs its callback; it stops only when elapsed time equals fadetime,
            // so fadetime must be a multiple of 50.
            @__w.Write(LS.General.PathPrefix());
            // The hovered element's rel value is URI-encoded and appended here, and the reply
            // fills #ac. Loading starts 40 ms after mouseenter; mouseleave cancels it and sets
            // pcancel so a late reply stays hidden, and dclear hides #load after 100 ms unless the
            // pointer reaches the popup. Placements are tried in a fixed order and the first that
            // fits the viewport wins: an element at x 100 and 80 wide, with a 300px popup in a
            // 1200px window, fits on the right since 100 + 80 + 15 + 300 < 1200, so left is 195 if
            // the vertical checks pass. With no fit, the pre-request coordinates are used without
            // an arrow.
            @__w.Write(@"hoverasset.aspx?comp="";
 // Refresh time for ajax div
 var refresh_time = 15000;

 function dclear() {
     // Cancel popup window
     ct = setTimeout(function () {
         // Clear ajax content
         $(popup_ajax_pane).html("""");
         // Hide popup div
         $(popup_div_id).hide();
     }, popup_close_time);
 }

 // Set all init functinos



 $(document).ready(function (parameters) {

     LoadHoverPopup();
 });



 //popup function

 function LoadHoverPopup() {


      $(document).off(""mouseenter"",popup_selector);
     $(document).off(""mouseenter"",popup_selector);



     // Set div refresh function
     //update();
     var timer = 0;
     $(document).on(""mouseenter"",popup_selector,
        function () {

            if(!popup_dont_show)
             {
                pcancel = false;
                // cache current object
                var t = $(this);
                var pelewidth = t.parent().css('width') === undefined || t.parent().css('width') === '' ? t.width() : t.parent().width();
                if(pelewidth > 270) pelewidth = t.width();
                var pp = $(popup_ajax_pane);
                // get the offset            --> //FROM Window, not parent!!! (.position())
                var off = (t.parent().children().length != 1 || t.parent().css('width') === undefined || t.parent().css('width') === '') ? t.offset() : t.parent().offset();
                if($.browser.chrome ) {
                    if(t.parent().css('zoom') != 1) off = {left: parseInt(parseInt(t.offset().left) * t.parent().css('zoom')), top: parseInt(parseInt(t.offset().top) * t.parent().css('zoom'))}
                    if(t.parent().parent().css('zoom') != 1) off = {left: parseInt(parseInt(t.offset().left) * t.parent().parent().css('zoom')), top: parseInt(parseInt(t.offset().top) * t.parent().parent().css('zoom'))}
                    if(t.parent().parent().parent().css('zoom') != 1) off = {left: parseInt(parseInt(t.offset().left) * t.parent().parent().parent().css('zoom')), top: parseInt(parseInt(t.offset().top) * t.parent().parent().parent().css('zoom'))}
                }
                // compute top and left value
                var left = off.left + pelewidth + 5;
                var top = off.top + t.height() / 2;
                // Kill any previos request
                clearTimeout(ct);
                // Get the parameter from the object rel tag
                var param = encodeURIComponent(t.attr(""rel""));

                timer = setTimeout(
                    function () {

                        pp.load(popup_ajax_url + param,
                            function () {
                                
                                var doc = $(document);
                                var popup = $(popup_div_id);

                                var elementX = off.left;
                                var elementY = off.top;
                                var elementHeight = t.height();
                                var elementWidth = pelewidth;
                                var scrollTop = doc.scrollTop();
                                var scrollLeft = doc.scrollLeft();
                
                                var windowHeight = $(window).height();
                                var windowWidth = $(window).outerWidth();
                                var popupWidth = popup.outerWidth();
                                var popupHeight = popup.outerHeight();
                                
                                var gap = 15;
                                var arrowOnTopShift = 22;        //shift to position popuparrow next to a small element
                                var arrowOnBottomShift = popupHeight - (popupHeight * 0.06) - 10;
             
                                var arrowOnLeftShift = 22;        //shift to position popuparrow next to a small element
                                var arrowOnRightShift = 212;
                                popup.removeClass(""leftTopArrow"").removeClass(""rightTopArrow"").removeClass(""bottomLeftArrow"").removeClass(""topLeftArrow"").removeClass(""leftBottomArrow"").removeClass(""rightBottomArrow"").removeClass(""bottomRightArrow"").removeClass(""topRightArrow"");  //reset arrow

                 

                                if(t.hasClass('forceToBottom')) {
                                    top = elementY - scrollTop+ elementHeight + gap;
                                    left = elementX - scrollLeft - arrowOnRightShift;
                                    popup.addClass('topMiddleArrow');
                                }
                                else if((elementX - scrollLeft + elementWidth + gap + popupWidth) < windowWidth && (elementY - scrollTop + popupHeight - arrowOnTopShift) < windowHeight && (elementY - scrollTop - arrowOnTopShift) > 0){ //position right, arrow on top
                                    left = elementX - scrollLeft + elementWidth + gap;
                                    top = elementY - scrollTop - arrowOnTopShift;
                                    popup.addClass(""leftTopArrow"")
                                } else if((elementX - scrollLeft - gap - popupWidth) > 0 && (elementY - scrollTop + popupHeight - arrowOnTopShift) < windowHeight && (elementY - scrollTop - arrowOnTopShift) > 0){                   //position left, arrow on top
                                    left = elementX - scrollLeft- gap - popupWidth;
                                    top = elementY - scrollTop - arrowOnTopShift;
                                    popup.addClass(""rightTopArrow"")
                                } else if((elementY - scrollTop- gap - popupHeight) > 0 && (elementX  - scrollLeft + popupWidth - arrowOnLeftShift) < windowWidth && (elementX - scrollLeft - arrowOnLeftShift) > 0){                    //position top, arrow on left
                                    top = elementY - scrollTop - gap - popupHeight;
                                    left = elementX - scrollLeft - arrowOnLeftShift;
                                    popup.addClass(""bottomLeftArrow"")
                                } else if ((elementY - scrollTop + elementHeight + gap + popupHeight) < windowHeight  && (elementX - scrollLeft + popupWidth - arrowOnLeftShift) < windowWidth && (elementX - scrollLeft - arrowOnLeftShift) > 0){ //position bottom, arrow on left
                                    top = elementY - scrollTop+ elementHeight + gap;
                                    left = elementX - scrollLeft - arrowOnLeftShift;
                                    popup.addClass(""topLeftArrow"")
                                }else if((elementX - scrollLeft + elementWidth + gap + popupWidth) < windowWidth && (elementY - scrollTop + popupHeight - arrowOnBottomShift) < windowHeight && (elementY - scrollTop - arrowOnBottomShift) > 0){ //position right, arrow on bottom
                                    left = elementX - scrollLeft + elementWidth + gap;
                                    top = elementY - scrollTop - arrowOnBottomShift;
                                    popup.addClass(""leftBottomArrow"")
                                } else if((elementX - scrollLeft - gap - popupWidth) > 0 && (elementY - scrollTop + popupHeight - arrowOnBottomShift) < windowHeight && (elementY - scrollTop - arrowOnBottomShift) > 0){                   //position left, arrow on bottom
                                    left = elementX - scrollLeft- gap - popupWidth;
                                    top = elementY - scrollTop - arrowOnBottomShift;
                                    popup.addClass(""rightBottomArrow"")
                                } else if((elementY - scrollTop- gap - popupHeight) > 0 && (elementX  - scrollLeft + popupWidth - arrowOnRightShift) < windowWidth && (elementX - scrollLeft - arrowOnRightShift) > 0){                    //position top, arrow on right
                                    top = elementY - scrollTop - gap - popupHeight;
                                    left = elementX - scrollLeft - arrowOnRightShift;
                                    popup.addClass(""bottomRightArrow"")
                                } else if ((elementY - scrollTop + elementHeight + gap + popupHeight) < windowHeight  && (elementX - scrollLeft + popupWidth - arrowOnRightShift) < windowWidth && (elementX - scrollLeft - arrowOnRightShift) > 0){ //position bottom, arrow on right
                                    top = elementY - scrollTop+ elementHeight + gap;
                                    left = elementX - scrollLeft - arrowOnRightShift;
                                    popup.addClass(""topRightArrow"")
                                }

                                // Set the new position and show it
                                if (pcancel == false) {
                                    popup.hide().css({ ""left"": left , ""top"": top }).show();


                                }
                            });
                    }, popup_hover_wait_time);
             }
        });

    $(document).on(""mouseleave"",popup_selector,
	function () {
	    // Mouser out even, cancel the request if pending
	    pcancel = true;
	    clearTimeout(timer);
	    dclear();
	}
);
     // Keep the popup till mouser is over the popup window
    var oldReptitleMarginTop = 0;
     $(document).on(""mouseenter"",popup_div_id,
	function () {
	    pcancel = false;
	    clearTimeout(ct);
        if ($(document).height() > $(window).height() && !$.browser.chrome && $('#fastactionsbar').length == 0) {
            var scrollTop = ($('html').scrollTop()) ? $('html').scrollTop() : $('body').scrollTop(); // Works for Chrome, Firefox, IE...
            $('html').addClass('noscroll').css('top',-scrollTop);
            $('#assetMenuLeft, .menuleft').css('margin-top', scrollTop + 'px');
            $('#SelectServerTab').css('margin-top', scrollTop + 'px'); 
            var reptitleMarginTop = $('#reptitle').css('margin-top');
            oldReptitleMarginTop = reptitleMarginTop === undefined ? 0 : parseInt(reptitleMarginTop);
            $('#reptitle').css('margin-top', (scrollTop + oldReptitleMarginTop) + 'px');    
            $('body').css('overflow-y', 'hidden');   
            // helpdesk fix
            $('#fastactionsbar').prev().css('top', $('.grtop').height() + 'px');   
            if($('#fastactionsbar').length > 0) $('html').css('overflow-y', 'visible');
        }
	});
     $(document).on(""mouseleave"",popup_div_id,
	function () {
	    pcancel = true;
	    dclear();
        if($(document).height() > $(window).height() && !$.browser.chrome && $('#fastactionsbar').length == 0) {
            var scrollTop = parseInt($('html').css('top'));
            $('html').removeClass('noscroll');
            $('html,body').scrollTop(-scrollTop); 
            $('body').css('overflow-y', '');  
            $('#assetMenuLeft, .menuleft').css('margin-top', '');
            $('#SelectServerTab').css('margin-top', '0px'); 
            $('#reptitle').css('margin-top', oldReptitleMarginTop + 'px');
            // helpdesk fix
            $('#fastactionsbar').prev().css('top', '');   
            $('html').css('overflow-y', '');
        }
	});
}

function runApp(methodid, actionid, assetid, userdomain, username, ask) {
    $.post('");
            // runApp asks GlobalActions.aspx for the command of a method and action on an asset
            // and user; the JSON reply carries the command in Emsg, or the error text there when
            // Error is true. ask must be the string "true" for a confirmation to come first; any
            // other value runs the command at once.
            @__w.Write(LS.General.PathPrefix());
            // Keeping the popup open under the pointer also pins the page in place on non-chrome
            // browsers without #fastactionsbar, and leaving it scrolls back to the saved offset.
            // runAppGo tries in order: for user agents matched by its two browser tests, a script
            // from a first extension id and, on failure, a second; else #FFExtension, which gets
            // the command through window.postMessage; else an execute method on a plugin object on
            // window; else pluginobj.runApp. initExtension posts the command once the extension's
            // version.js loads, and failures end in options.onerror or
            // callbackOnBrowserExtensionError.
            @__w.Write(@"GlobalActions.aspx?action=getaction', {methodid: methodid, actionid: actionid, assetid: assetid, userdomain: userdomain, username: username}, function(act) {
        var act = JSON.parse(act);
        if(act.Error) CustomAlert(act.Emsg, """", ""error"");
        else {
            if (ask == ""true"") {
                CustomConfirmdialog(""Do you want to run : "" + ""'"" + act.Emsg + ""'?"", function (data) {
                    if (data) {
                        runAppGo(act.Emsg);
                    }
                });
            }
            else runAppGo(act.Emsg);   
        }
    });
}

var initExtension = function (ExtName, ExtID, par, options) {
    var s = document.createElement('script');
    s.onload = function () { window.postMessage({""application"" : ""LanSweeper"", ""command"" : par}, ""*""); };
    s.onerror = function () { 
                    if(options && options.onerror){
                        options.onerror(); 
                    } else{
                        callbackOnBrowserExtensionError();
                    }
                };
    s.src = 'chrome-extension://' + ExtID + '/js/version.js';
    document.body.appendChild(s);
}

function runAppGo(par) {
    try {
        if(/chrome/.test(navigator.userAgent.toLowerCase()) || /edge/.test(navigator.userAgent.toLowerCase())) {
            initExtension('LanSweeper Shell Execute', 'BROWSER_EXTENSION_ID_1', par, {onerror: function(){initExtension('LanSweeper Shell Execute', 'BROWSER_EXTENSION_ID_2', par)}})
        }
        else 
        {
            if(document.getElementById('FFExtension'))
            {
                window.postMessage({""application"" : ""LanSweeper"", ""command"" : par}, ""*"");
            }
            else
            {
                if (window.lansweeperplugin)
                {
                    window.lansweeperplugin.execute(par);
                } 
                else 
                {
                    pluginobj.runApp(par);
                }
            }
        }
    }
    catch(e) { 
        callbackOnBrowserExtensionError();
    }
}

function callbackOnBrowserExtensionError(errorMessage) {
    Standardpopup('");
            // callbackOnBrowserExtensionError ignores its argument and opens the extension
            // configuration page in a 700px Standardpopup.
            @__w.Write(LS.General.PathPrefix());
            // decimalToHexString maps negatives to their 32-bit two's-complement form: -1 becomes
            // 0xFFFFFFFF + -1 + 1 = 4294967295, printed FFFFFFFF, while 255 prints FF. The widget
            // helpers that follow read and change the page globals widgetLoadedCount and widCount.
            @__w.Write(@"Asset/ConfigureBrowserExtension.aspx', 'Web browser configuration issue', undefined, ""700px"");
}

function decimalToHexString(number) {
    if (number < 0) {
        number = 0xFFFFFFFF + number + 1;
    }

    return number.toString(16).toUpperCase();
}

function redirect() {
    window.location = 'http://www.vendor.example/kb/customactions.aspx';
}

     function WidgetLoaded(WidgetDivID) {
            if (++widgetLoadedCount <= widCount) {
                $("".widgetTestDialog"").click(function(e) {
                    ShowDialogWidget($(this).attr(""href""), ""Widget-test"");

                    e.preventDefault();
                    alert($(this).attr(""href""));
                    widgetLoadedCount = 0;
                    return false;
                });
            }

        }

        function DeleteWidget(obj) {
            CustomConfirmdialog('Are you sure you want to delete this widget?', function (data) {
                if (data) {
                    var $portlet = $(obj).parents('.dragbox');
                    $.post('");
            // DeleteWidget finds the widget through its .dragbox ancestor and sends that element's
            // xml:lang attribute as the ID after the user confirms.
            @__w.Write(LS.General.PathPrefix());
            // The element is removed only when the POST succeeds, but widCount drops and
            // RefreshGUI runs right away, so the add-widgets header shows as soon as the count
            // reaches 0. Tab navigates to the URL kept in an element's lang attribute. escapeHtml
            // turns & < > " ' / into entities, so "a<b" becomes "a&lt;b", and
            // fixedEncodeURIComponent also escapes ! ' ( ) *, so "it's" becomes "it%27s". Info
            // balloons read rel as a one-character type followed by HTML, flip to the element's
            // left when they would pass the window's right edge and lift when they would pass its
            // bottom.
            @__w.Write(@"WidgetHandler.ashx', { MethodName: 'DeleteWidgets', ID: $portlet.attr('xml:lang') }, function(data) {
                        $portlet.remove();
                    });
                    widCount--;
                    RefreshGUI();
                }
            });
        }

        function EditWidget(obj) {
            $(obj).parents('.dragbox').find('.editpanel').toggle();
            $(obj).parents('.dragbox').find('.editpanel').find('input').first().focus();
        }

        function ShowWidgets() {
            if (!$('.pageHeader').is("":visible"")) $('.pageHeader').toggle();
        }

        function AddWidgetsToggle() {
            $('.pageHeader').toggle();
            if ($('.pageHeader').is("":visible"")) {
            
                $('.column').css('border', '0px');
                $('.column').css('margin', '0px');

            } else {

                $('.column').css('border', '0px');
                $('.column').css('margin', '0px');
            }
        }

        function RefreshGUI() {
            //If No Widgets => show Addwidgets
            if (widCount <= 0) ShowWidgets();
        }

/*////////////////////////////////
//
//      Tab Functions
//
*/
////////////////////////////////

         function Tab(obj) {
            window.location.href = $(obj).attr(""lang"");
        }



        function SaveTabs() {

            return false;
        }
        
        
        
        
        //VARIOUS FUNCTIONS
        
        
function htmlEncode(value){
  //create a in-memory div, set it's inner text(which jQuery automatically encodes)
  //then grab the encoded contents back out.  The div never exists on the page.
  return $('<div/>').text(value).html();
}

function htmlDecode(value){
  return $('<div/>').html(value).text();
}


window.entityMap = {
    ""&"": ""&amp;"",
    ""<"": ""&lt;"",
    "">"": ""&gt;"",
    '""': '&quot;',
    ""'"": '&#39;',
    ""/"": '&#x2F;'
  };

  function escapeHtml(string) {
    return String(string).replace(/[&<>""'\/]/g, function (s) {
      return window.entityMap[s];
    });
  }
  
function fixedEncodeURIComponent (str) {
  return encodeURIComponent(str).replace(/[!'()]/g, escape).replace(/\*/g, ""%2A"");
}

$(document).on('mouseover', '.infoImageBalloon', function(e) {
    var type = $(this).attr('rel').substring(0,1);
    $('#infoBalloon p').html($(this).attr('rel').substring(1,$(this).attr('rel').length));

    var position = $(this).offset();
    var left = ((position.left + $('#infoBalloon').width()) > $(window).width() ? position.left - 320 + (300 - parseInt($('#infoBalloon').width())) : position.left + 40) - parseInt($(window).scrollLeft());
    var top = position.top - $(window).scrollTop();
    top = top > 10 ? top - 10 : top;
    var toplifted = false;
    if (top + $('#infoBalloon').height() > $(window).height()) {
        top -= ($('#infoBalloon').height() - 30);
        toplifted = true;
    }

    if((position.left + $('#infoBalloon').width()) > $(window).width()) {
        $('#infoBalloon div').addClass('rbblue');
        $('#infoBalloon div').removeClass('lbblue');
        $('#infoBalloon div').css({'top':(top + 10 + (toplifted ? $('#infoBalloon').height() - 40 : 0)) + 'px','left':(left + 1 + parseInt($('#infoBalloon').width())) + 'px'});
    }
    else {
        if(type == 2) {
            left += $(this).width() - 35;
        }
        $('#infoBalloon div').addClass('lbblue');
        $('#infoBalloon div').removeClass('rbblue');
        $('#infoBalloon div').css({'top':(top + 10 + (toplifted ? $('#infoBalloon').height() - 40 : 0)) + 'px','left':(left - 15) + 'px'});
    }

    $('#infoBalloon').css({'top':top + 'px','left':left + 'px'});
    $('#infoBalloon').stop(true,true).hide().fadeIn(500, 'swing', function(){if(parseInt($('#infoBalloon').height()) < 30) $('#infoBalloon').height('30');});
});
            
$(document).on('mouseout', '.infoImageBalloon', function(e) {
    $('#infoBalloon').hide();
});

$(document).on('mouseleave', '#infoBalloon', function(e) {
    if(!$(this).hasClass('prevclosing')) $('#infoBalloon').stop(true,true).show().fadeOut({ duration: 300, queue: false }).slideUp(700, 'swing');
    else $('#infoBalloon').hide();
});

$(document).on('mouseover', '#infoBalloon', function(e) {
    if(!$(this).hasClass('prevclosing')) $('#infoBalloon').css('left', '-9999px').hide();
});

$(document).on('mouseover', '.infoImageBalloon2', function(e) {
    clearTimeout(window.tooltipTimeout);
    var type = $(this).attr('rel').substring(0,1);
    $('#infoBalloonImage p').html($(this).attr('rel').substring(1,$(this).attr('rel').length));
    var position = $(this).offset();
    var left = ((position.left + $('#infoBalloonImage').width()) > $(window).width() ? position.left - 320 + (300 - parseInt($('#infoBalloonImage').width())) : position.left + 40) - parseInt($(window).scrollLeft());
    var top = position.top - $(window).scrollTop();
    top = top > 10 ? top - 10 : top;
    var toplifted = false;
    
    if (top + $('#infoBalloonImage').height() > $(window).height()) {
        top -= ($('#infoBalloonImage').height() - 30);
        toplifted = true;
    }

    if((position.left + $('#infoBalloonImage').width()) > $(window).width()) {
        $('#infoBalloonImage div').addClass('rbblue');
        $('#infoBalloonImage div').removeClass('lbblue');
        $('#infoBalloonImage div').css({'top':(top + 10 + (toplifted ? $('#infoBalloonImage').height() - 40 : 0)) + 'px','left':(left + 1 + parseInt($('#infoBalloonImage').width())) + 'px'});
    }
    else {
        if(type == 2) {
            left += $(this).width() - 35;
        }
        $('#infoBalloonImage div').addClass('lbblue');
        $('#infoBalloonImage div').removeClass('rbblue');
        $('#infoBalloonImage div').css({'top':(top + 10 + (toplifted ? $('#infoBalloonImage').height() - 40 : 0)) + 'px','left':(left - 15) + 'px'});
    }
    $('#infoBalloonImage').height(""350px;"");
    $('#infoBalloonImage').css({'top':top + 'px','left':left + 'px','display':''});
    
    if(parseInt($('#infoBalloonImage').height()) < 30) $('#infoBalloonImage').height('30');
    //$('#infoBalloonImage').width('550');
});
            
$(document).on('mouseout', '.infoImageBalloon2', function(e) {
    window.tooltipTimeout = setTimeout(function(){ 
                                $('#infoBalloonImage p').html('');
                                $('#infoBalloonImage').css('display','none'); 
                            }, 300);
});
                            
$(document).on('mouseover', '#infoBalloonImage', function(e) {      
    clearTimeout(window.tooltipTimeout);                  
});     
                            
$(document).on('mouseout', '#infoBalloonImage', function(e) {      
    clearTimeout(window.tooltipTimeout);   
    window.tooltipTimeout = setTimeout(function(){ 
                                $('#infoBalloonImage p').html('');
                                $('#infoBalloonImage').css('display','none'); 
                            }, 300);               
});                  

function CustomConfirmdialog(message, success, type, btn3, closeCallback, unorderedList, title) {
    if(message != '') {
        //open loading dialogscreen
        //$(""#loadingDialogCC"").remove();
        //$(""body"").append(""<div id='loadingDialogCC' class='ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1001;'><img class='loadingGif' style='position:fixed;top:50%;left:50%; z-index: 1003;' src='");
            @__w.Write(LS.General.PathPrefix());
            // With an empty message, CustomConfirmdialog shows nothing and calls success(true) at
            // once. Otherwise it replaces #DialogLoaderCC, appends unorderedList entries as <li>
            // items and picks labels from type: "Save|Discard" splits into those two labels, "-1"
            // gives literal Yes and No, "2" translated OK and Cancel, "3" OK and Logout, anything
            // else translated Yes and No. success receives true, false, or 3 for the optional
            // btn3.
            @__w.Write(@"images/loading.gif' /></div>"");

        $(""#DialogLoaderCC"").remove();
        $(""body"").append(""<div id='DialogLoaderCC' style='min-width: 280px; min-height: 100px; z-index: 1002; max-width: 500px; padding: 22px;' ></div>"");
        var listHtml = '';
        if(unorderedList !== undefined) {
            listHtml = '<br/><ul>';
            for(var i = 0; i < unorderedList.length; i++) {
                listHtml += '<li>' + unorderedList[i] + '</li>'
            }
            listHtml += '</ul>';
        }
        $('#DialogLoaderCC').html(message + listHtml);

        var dialogButtons = {};
        var splittedType = type === undefined ? '' : type.toString().split('|');

        var okButton = splittedType.length > 1 ? splittedType[0] : (type == ""-1"" ? ""Yes"" : (type == ""2"" || type == ""3"" ? """);
            // OK label for types 2 and 3; other types fall through to the translated Yes.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""" : """);
            @__w.Write(LS.Tr.Do("Yes", (LS.Tr.TranslationEncoding)2));
            // Each button closes the dialog, which runs the close handler and its closeCallback,
            // and then calls success and closeCallback itself.
            @__w.Write(@"""));
        dialogButtons[okButton] = function () {
                                    $(this).dialog(""close"");
                                    $(""#DialogLoaderCC"").remove();
                                    success(true);
                                    $(""body"").css({ overflow: 'inherit' });
                                    if(closeCallback != undefined) closeCallback();
                                    return true;
                                }

        var cancelButton = splittedType.length > 1 ? splittedType[1] : (type == ""-1"" ? ""No"" : (type == ""2"" ? """);
            // Cancel label for type 2, Logout for type 3, translated No for anything else.
            @__w.Write(LS.Tr.Do("Cancel", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""" : (type == ""3"" ? """);
            @__w.Write(LS.Tr.Do("Logout", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""" : """);
            @__w.Write(LS.Tr.Do("No", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""")));
        dialogButtons[cancelButton] = function () {
                                $(this).dialog(""close"");
                                $(""#DialogLoaderCC"").remove();
                                success(false);
                                $(""body"").css({ overflow: 'inherit' });
                                if(closeCallback != undefined) closeCallback();
                                return false;
                            }
        
        if(btn3 != undefined && btn3 != '') {
            dialogButtons[btn3] = function () {
                                        $(this).dialog(""close"");
                                        $(""#DialogLoaderCC"").remove();
                                        success(3);
                                        $(""body"").css({ overflow: 'inherit' });
                                        if(closeCallback != undefined) closeCallback();
                                        return false;
                                    }
        }

        $(""#DialogLoaderCC"").dialog({
            maxHeight: $(window).height(), 
            autoOpen: true,
            modal: ""true"",
            width: ""auto"",
            title: title ? title : """);
            // The title defaults to the translated Confirmation when none is passed.
            @__w.Write(LS.Tr.Do("Confirmation", (LS.Tr.TranslationEncoding)2));
            // When type is a function rather than a code, with no btn3 and no pipe labels, the
            // close handler calls it, so it runs after any button as well as after Escape and
            // before success. An off-screen input takes focus so Enter and Space click the
            // positive button unless type is "4", and the title bar's close button is removed.
            @__w.Write(@""",
            resizable: false,
            draggable: false,
            buttons: dialogButtons,
            close: function (event, ui) {
                if(type != undefined && type != ""-1"" && type != ""2"" && type != ""3"" && type != ""4"" && btn3 === undefined && splittedType.length < 2){
                    type();
                }
                $(""body"").css({ overflow: 'inherit' });
                $(""#DialogLoaderCC"").remove();
               // $(""body"").css(""overflow"", ""auto"");
                $(""#loadingDialogCC"").remove();
                if(closeCallback != undefined) closeCallback();
            },
            create: function(event, ui) {
              $(""body"").css({ overflow: 'hidden' });
              $(window).scrollLeft(0);
            },
            beforeClose: function(event, ui) {
              $(""body"").css({ overflow: 'inherit' });
            }
        });

        $('#DialogLoaderCC').append('<input type=""text"" style=""position: absolute; left: -9999px;""/>');
        $('#DialogLoaderCC input').focus();
        if(type != ""4"") {
            $('#DialogLoaderCC input').keypress(function (e) {
                if (e.which == 13) {
                    e.preventDefault();
                    $(""#DialogLoaderCC"").parent().find("":button:contains('"" + (type == ""-1"" ? ""Yes"" : (type == ""2"" || type == ""3"" ? """);
            // Enter finds the positive button by its visible text with the same code rule as the
            // labels, so this label and the one chosen above have to match.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""" : """);
            @__w.Write(LS.Tr.Do("Yes", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""")) + ""')"").trigger(""click"");
                }
                else if (e.which == 32) {
                    e.preventDefault();
                    $(""#DialogLoaderCC"").parent().find("":button:contains('"" + (type == ""-1"" ? ""Yes"" : (type == ""2"" || type == ""3"" ? """);
            // Space uses the same lookup as Enter.
            @__w.Write(LS.Tr.Do("OK", (LS.Tr.TranslationEncoding)2));
            @__w.Write(@""" : """);
            @__w.Write(LS.Tr.Do("Yes", (LS.Tr.TranslationEncoding)2));
            // After the key handler, buttons containing Yes and No get data-cy attributes. The
            // String helpers turn #tags and @names into links to an external site, and linkify
            // changes only the first URL since its pattern has no g flag. timeSince picks the
            // largest whole unit with 365-day years and 30-day months: 90000 seconds gives "1
            // days", 59 gives "59 sec". rgb2hex returns non-rgb strings unchanged and turns
            // "rgb(255, 0, 10)" into "#ff000a"; an rgba string contains "rgb" but fails the
            // pattern, so indexing the null match throws.
            @__w.Write(@""")) + ""')"").trigger(""click"");
                }
            });
            $(""#DialogLoaderCC"").parent().find("":button:contains('Yes')"").attr(""data-cy"",""confirmation-yesbutton"");
            $(""#DialogLoaderCC"").parent().find("":button:contains('No')"").attr(""data-cy"",""confirmation-nobutton"");
        }
        $('#DialogLoaderCC').prev().find('button').remove();
    }
    else {
        $(""#DialogLoaderCC"").remove();
        success(true);
        $(""body"").css({ overflow: 'inherit' });
        return true;
    }
}

    String.prototype.hashify = function() {
            return this.replace(/#([A-Za-z0-9\/\.]*)/g, function(m) {
                return '<a target=""_blank"" href=""http://twitter.com/search?q=' + m.replace('#','') + '"">' + m + ""</a>"";
            });
        };

        String.prototype.linkify = function(){
            return this.replace(/[A-Za-z]+:\/\/[A-Za-z0-9-_]+\.[A-Za-z0-9-_:%&\?\/.=]+/, function(m) {
               var l = '<a target=""_blank"" href=""'+m+'"">' + m + ""</a>"";
                return l;
            });
        };

        String.prototype.atify = function() {
            return this.replace(/@[\w]+/g, function(m) {
                return '<a target=""_blank"" href=""http://www.twitter.com/' + m.replace('@','') + '"">' + m + ""</a>"";
            });
        }; 
        
        
            
    function timeSince(date) {

    var seconds = Math.floor((new Date() - date) / 1000);

    var interval = Math.floor(seconds / 31536000);

    if (interval >= 1) {
        return interval + "" years"";
    }
    interval = Math.floor(seconds / 2592000);
    if (interval >= 1) {
        return interval + "" months"";
    }
    interval = Math.floor(seconds / 86400);
    if (interval >= 1) {
        return interval + "" days"";
    }
    interval = Math.floor(seconds / 3600);
    if (interval >= 1) {
        return interval + "" hours"";
    }
    interval = Math.floor(seconds / 60);
    if (interval >= 1) {
        return interval + "" min"";
    }
    return Math.floor(seconds) + "" sec"";
}

function rgb2hex(rgb) {
    if (rgb.search(""rgb"") == -1 ) {
        return rgb;
    }
    rgb = rgb.match(/^rgb\((\d+),\s*(\d+),\s*(\d+)\)$/);
    function hex(x) {
        return (""0"" + parseInt(x).toString(16)).slice(-2);
    }
    return ""#"" + hex(rgb[1]) + hex(rgb[2]) + hex(rgb[3]);
}
function cleditorOptions(width, height, internal) {

    return {
        width:        width, // width not including margins, borders or padding
        height:       height, // height not including margins, borders or padding
        controls:     // controls to add to the toolbar
            ""bold italic underline strikethrough subscript superscript | font size "" +
            ""style | color highlight removeformat | bullets numbering | outdent "" +
            ""indent | alignleft center alignright justify | undo redo | "" +
            ""rule image link unlink pastecode | cut copy paste pastetext | source | "",
        colors:       // colors in the color popup
            ""FFF FCC FC9 FF9 FFC 9F9 9FF CFF CCF FCF "" +
            ""CCC F66 F96 FF6 FF3 6F9 3FF 6FF 99F F9F "" +
            ""BBB F00 F90 FC6 FF0 3F3 6CC 3CF 66C C6C "" +
            ""999 C00 F60 FC3 FC0 3C0 0CC 36F 63F C3C "" +
            ""666 900 C60 C93 990 090 399 33F 60C 939 "" +
            ""333 600 930 963 660 060 366 009 339 636 "" +
            ""000 300 630 633 330 030 033 006 309 303"",
        fonts:        // font names in the font popup
            ""Arial,Arial Black,Comic Sans MS,Courier New,Narrow,Garamond,"" +
            ""Georgia,Impact,Sans Serif,Serif,Tahoma,Trebuchet MS,Verdana"",
        sizes:        // sizes in the font size popup
            ""1,2,3,4,5,6,7"",
        styles:       // styles in the style popup
            [[""Paragraph"", ""<p>""], [""Header 1"", ""<h1>""], [""Header 2"", ""<h2>""],
            [""Header 3"", ""<h3>""],  [""Header 4"",""<h4>""],  [""Header 5"",""<h5>""],
            [""Header 6"",""<h6>""]],
        useCSS:       false, // use CSS to style HTML when possible (not supported in ie)
        docType:      // Document type contained within the editor
            '<!DOCTYPE HTML>',
        docCSSFile:   '");
            // cleditorOptions returns the rich-text editor's settings; the editor document's
            // stylesheet URL ends in the web version as its query string.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write(@"css/cleditorstyles.css?");
            // HtmlEncode turns quotes in the version into entities, so it cannot end the
            // single-quoted JavaScript string it sits in.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            @__w.Write(@"',
        bodyStyle:    // style to assign to document body contained within the editor
            ""margin:4px; font:10pt Arial,Verdana; cursor:text;");
            // Dark mode is decided on the server for the current user, so the editor body colours
            // are fixed into this user's copy of the script.
            if (LS.User.Current().DarkMode) {
                @__w.Write("background:#323130;color:#cccccc;");
            } else {
                @__w.Write("background:#ffffff;color:#000000;");
            }
            // After the options, clicks on editor buttons and popups forward a click to #dropzone,
            // attachment remove links delete their row, and textwriter types an element's text out
            // one step per delay, showing the delimiter on every other step. The three attachment
            // counters are window globals shared by every editor on the page, and any mouse move
            // over the body copies a context-menu-edited editor back to its textarea and forgets
            // it.
            @__w.Write(@"""
    };
}

$(document).on('click', '.cleditorButton, .cleditorPopup div', function() {
    $('#dropzone').trigger('click');
});

$(document).on('click', '.inlineattachment a, .templateattachment a', function(e) {
    e.preventDefault();
    $(this).parent().remove();
});

$.fn.textwriter = function(delimiter, delay) {
    this.each(function() {
        var $ele = $(this), str = $ele.text(), progress = 0;
        $ele.text('');
        var timer = setInterval(function() {
            $ele.text(str.substring(0, progress++) + (progress & 1 ? delimiter : ''));
            if (progress >= str.length) clearInterval(timer);
        }, delay);
    });
    return this;
};

window.inlineattachmentteller = 0;
window.templateattachmentteller = 0;
window.pastedimageteller = 0;

function hideContextMenu(){
    if(window.contextMenuEditor != undefined){
        var editor = $(window.contextMenuEditor).cleditor()[0];
        if(editor != undefined) editor.updateTextArea();
    }
    window.contextMenuEditor = undefined;
}
$(document).on('mousemove', 'body', function() {hideContextMenu();});

function createCLeditor(textareaid, file_wrap_list, inlineattachments, width, height, internal) {

    if(height > 600) height = 600;

    $('#' + textareaid).cleditor(cleditorOptions(width, height, internal));
    $('#' + textareaid).closest('.cleditorMain').css('position', 'relative').append('<div id=""dropzone' + textareaid + '"" style=""position: absolute; left: 0px; top: 26px; width: 100%; height: ' + (height - 25) + 'px; z-index: 3;""></div>');
    $('#' + textareaid).closest('.cleditorMain').find('iframe').css({ 'z-index': '2', 'position': 'absolute' });

    ");
            // createCLeditor caps height at 600 and lays a #dropzone overlay over the editor
            // frame, 26px down and height - 25 pixels tall, at z-index 3 above the frame's 2, so
            // drops land on it; clicking it drops it to 1 and focuses the editor, and the editor's
            // blur raises it back to 3. Dark-mode users also get the frame's html coloured here,
            // decided on the server.
            if (LS.User.Current().DarkMode) {
                @__w.Write("$('#' + textareaid).closest('.cleditorMain').find('iframe').contents().find(\"html\").css({'background':'#323130', 'color':'#cccccc'});");
            }
            // Dropped images other than .tiff are inserted inline from this.result; other files
            // become hidden inputs inlineattachmentN and inlineattachmentnameN in the form's
            // .MultiFile-list, and the inlineattachments field is set to N. The counter is
            // incremented before the inputs are built and again after being sent as teller, so the
            // first file uses 1 and the second 3. The geticon reply echoes N in AddedRows[0][0],
            // placing its icon before the right input, with page_white.png when Error is set.
            @__w.Write(@"

    $('#' + textareaid).closest('.cleditorMain').attr('id', 'dropeditor' + textareaid);
    $(document).on('click', '#dropzone' + textareaid + ', #'+textareaid+""iframe"", function () { 
        $(this).css('z-index', '1'); 
        if(window.chrome){
                var win = $('#' + textareaid).cleditor()[0].$frame[0].contentWindow;
                var range = win.document.createRange();
                range.setStart(win.document.body, 0);
                range.setEnd(win.document.body, 0);
                win.document.body.focus();
        }else{
            $('#' + textareaid).cleditor()[0].focus(); 
        }

    });
    if($('#' + textareaid).cleditor()[0] != undefined) $('#' + textareaid).cleditor()[0].blurred(function () { $('#dropzone' + textareaid).css('z-index', '3'); });
    
    DragUpload('dropeditor' + textareaid, function (e, file) {
        if (file.type.indexOf('image') > -1 && file.name.indexOf('.tiff') == -1) {
            var imagetext = '<span><img style=""max-width: 950px;"" src=""' + this.result + '"" alt=""' + file.name + '""/></span>';
            $('#' + textareaid).cleditor()[0].execCommand('inserthtml', imagetext);
            $('#' + textareaid).cleditor()[0].updateFrame();
            $('#' + textareaid).cleditor()[0].focus();
        }
        else {
            window.inlineattachmentteller++;
            $('#' + textareaid).closest('form').find('.MultiFile-list').append('<div class=""MultiFile-label inlineattachment""><a class=""MultiFile-remove"" href=""#"">x</a><span class=""MultiFile-title"" title=""File selected: ' + file.name + '""><b>' + file.name + '</b></span><input type=""hidden"" id=""inlineattachment' + window.inlineattachmentteller + '"" name=""inlineattachment' + window.inlineattachmentteller + '"" value=""' + this.result + '""/><input type=""hidden"" id=""inlineattachmentname' + window.inlineattachmentteller + '"" name=""inlineattachmentname' + window.inlineattachmentteller + '"" value=""' + file.name + '""/></div>');
            $('#' + textareaid).closest('form').find('.MultiFile-list').find('> div:last-child').effect('highlight', 1000);
            $('#' + inlineattachments).val(window.inlineattachmentteller);

            $.post('");
            // The icon lookup replies with JSON holding Error, Emsg as the icon file name, and
            // AddedRows.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write(@"helpdesk/HelpdeskActions.aspx?action=geticon', {file:file.name, teller:window.inlineattachmentteller++}, function(data) {
                data = JSON.parse(data);
                var icon = 'page_white.png';
                if(!data.Error) {
                    icon = data.Emsg;
                }
                $('#' + textareaid).closest('form').find('.MultiFile-list').find('#inlineattachment' + data.AddedRows[0][0]).prev().html('&nbsp;<img width=""16"" height=""16"" align=""absbottom"" src=""");
            @__w.Write(LS.General.PathPrefix());
            // After each drop the textarea is updated from the frame, and the editor auto-resizes
            // only when it is not inside a jQuery UI dialog.
            @__w.Write(@"images/' + icon + '"" alt=""""/>' + $('#' + textareaid).closest('form').find('.MultiFile-list').find('#inlineattachment' + data.AddedRows[0][0]).prev().html());
            }); 
        }
        $('#' + textareaid).cleditor()[0].updateTextArea();
    });
    $('#dropeditor' + textareaid + ' textarea').css({ 'position': 'absolute', 'z-index': '2' });
    /*$('#dropeditor' + textareaid).resizable({ handles: 's', minHeight: '150', resize: function () { 
            $('#dropeditor' + textareaid + ' iframe, #dropeditor' + textareaid + ' #dropzone' + textareaid + ', #dropeditor' + textareaid + ' textarea').css('height', $('#dropeditor' + textareaid).height() - 27 + 'px'); 
        } 
    });*/
    
    if($('#' + textareaid).closest('.ui-dialog-content').length === 0) cleditorAutoResize(textareaid);
    
    ");
            // Only agents get the Insert template link in the editor toolbar; for other users the
            // line is not part of the script at all.
            if (LS.User.Current().IsAgent()) {
                @__w.Write("$(\'#\' + textareaid).closest(\'.cleditorToolbar\').append(\'<span id=\"insertemplatespan\" style=\"float: left; padding-left: 5px; margin-top: 5px; position: relative;\"><a href=\"#\" style=\"margin-top: -4px; color: black;\" id=\"inserttemplate\">");
                @__w.Write(LS.Tr.Do("Insert template", (LS.Tr.TranslationEncoding)2));
                @__w.Write("</a></span>\');");
            }
            // A plain paste handler copies the frame back to the textarea on the next tick. When
            // window.chrome exists, paste is intercepted: HTML is inserted in preference to plain
            // text, with StartFragment and EndFragment markers stripped, and an image in the first
            // clipboard item is read as a data URL and inserted as <img>. Right-clicking records
            // the editor for hideContextMenu, hovered links get their href as title, dialog and
            // window scrolling reposition the toolbar, and editor popups are lifted one z-index
            // above the first popup's value.
            @__w.Write(@"

    // handle contextmenu paste
    $('#dropeditor' + textareaid + ' iframe').attr('id', textareaid + 'iframe');
    $('#dropeditor' + textareaid + ' iframe').contents().find(""body"").unbind('paste');
    $('#dropeditor' + textareaid + ' iframe').contents().find(""body"").bind('paste', function() {
        setTimeout(function() { $('#' + textareaid).cleditor()[0].updateTextArea();}, 0);
    });

    $('.cleditorPopup').find('input, textarea').addClass('stylish');

    $('#' + textareaid).cleditor()[0].focus(function() {
        setTimeout(function() {window.isActive = true;}, 200);
    });
    var iframe = $('#' + textareaid + 'iframe').contents();
    iframe.on(""paste"", function(event){
        if (window.chrome){

            event.preventDefault();

            var htmlContent = $((event.clipboardData || event.originalEvent.clipboardData).getData(""text/html""));

            var editor = $('#'+textareaid).cleditor()[0];
            editor.focus();

            /*$.each(htmlContent, function(){ 
                if($(this).is(""style"")){
                    $('#' + textareaid + 'iframe').contents().find('body').prepend($(this));
                }
            });*/

            if((event.clipboardData || event.originalEvent.clipboardData).getData(""text/html"") != '') editor.execCommand('inserthtml', (event.clipboardData || event.originalEvent.clipboardData).getData(""text/html"").replace(/<!--StartFragment-->/g, '').replace(/<!--EndFragment-->/g, ''));
            else if((event.clipboardData || event.originalEvent.clipboardData).getData(""text/plain"") != '') editor.execCommand('inserttext', (event.clipboardData || event.originalEvent.clipboardData).getData(""text/plain""));

            var items = (event.clipboardData || event.originalEvent.clipboardData).items;
            if(items != undefined) {
                var reader = new FileReader();
                reader.onload = function(event) {
                    editor.execCommand('inserthtml', '<img src=\""' + event.target.result + '\"" alt=\""\"">', false);
                };
                
                if(items[0] != undefined) {
                    var blob = items[0].getAsFile();
                    if(blob != null){
                        reader.readAsDataURL(blob);
                        event.preventDefault();
                    }
                }
            }
            
            $('#' + textareaid).cleditor()[0].updateFrame();
        }  
    });
    
    $('#dropeditor' + textareaid + ' iframe').contents().find(""body"").unbind('contextmenu');
    $('#dropeditor' + textareaid + ' iframe').contents().find(""body"").bind('contextmenu', function() {
        window.contextMenuEditor = '#' + textareaid;
    });
    
    iframe.on('mouseover', 'a',  function () { if($(this).attr(""title"") === undefined || $(this).attr(""title"") == """") { $(this).attr(""title"", $(this).attr(""href"")); } });

    $('#dropeditor' + textareaid).parents().find("".ui-dialog-content"").scroll(function () {
        calculateEditorBarPosition(textareaid);
    });

    $(window).scroll(function () {
        if($('#dropeditor' + textareaid).parents().find("".ui-dialog[aria-describedby='DialogLoader']"").length != 0 || $('#dropeditor' + textareaid).parents().find("".ui-dialog[aria-describedby='DialogLoaderAppend']"").length != 0){
            calculateEditorBarPosition(textareaid);
        }
    });
    
    //setTimeout(function() {$('#' + textareaid).cleditor().trigger('change')}, 1);

    var popupZIndex = $('.cleditorPopup').first().css('z-index');
    if(popupZIndex !== undefined && popupZIndex !== '') {
        $('.cleditorPopup').css('z-index', parseInt(popupZIndex) + 1);
    }
}

    function calculateEditorBarPosition(textareaid){
        var editor = $('#dropeditor' + textareaid);
            if (editor.length != 0) {
                var bar = editor.find('.cleditorToolbar');
                var dialog = editor.parents().find("".ui-dialog[aria-describedby='DialogLoader']"");
                if(dialog.length == 0 ) dialog = editor.parents().find("".ui-dialog[aria-describedby='DialogLoaderAppend']"");
                var header = dialog.find("".ui-dialog-titlebar"");
                var headerBottom = header.offset().top + header.outerHeight() - $(window).scrollTop();
                var editorTop = editor.offset().top - $(window).scrollTop(); 
                var barBottom = bar.offset().top + bar.outerHeight() - $(window).scrollTop();
                var editorBottom = editor.offset().top + editor.outerHeight() - $(window).scrollTop();
                var buttonPaneTop = dialog.find("".ui-dialog-buttonpane"").offset().top - $(window).scrollTop();
                var leftPos = editor.offset().left + 2;
                var width = editor.outerWidth()-2;
                if (headerBottom < 0 && (editorTop <= headerBottom || editorTop <= 0) && bar.outerHeight() <= editorBottom && bar.outerHeight() < buttonPaneTop) {
                    bar.css(""top"", 0);
                    bar.css(""left"", leftPos);
                    bar.css(""width"", width);
                    bar.css(""position"", ""fixed"");
                    bar.css(""z-index"", 89);
                } else if (editorTop <= headerBottom && headerBottom + bar.outerHeight() <= editorBottom && headerBottom + bar.outerHeight()< buttonPaneTop) {
                    bar.css(""top"", headerBottom);
                    bar.css(""left"", leftPos);
                    bar.css(""width"", width);
                    bar.css(""position"", ""fixed"");
                    bar.css(""z-index"", 89);
                } else if (barBottom >= editorBottom && editorBottom > 0 && editorBottom - bar.outerHeight() < buttonPaneTop) {
                    bar.css(""top"", editorBottom - bar.outerHeight());
                    bar.css(""left"", leftPos);
                    bar.css(""width"", width);
                    bar.css(""position"", ""fixed"");
                    bar.css(""z-index"", 89);
                }
                else {
                    bar.css(""top"", '');
                    bar.css(""left"", '');
                    bar.css(""width"", '');
                    bar.css(""position"", '');
                    bar.css(""z-index"", '');
                }
            }
    }

function replaceSelectedText(replacementText) {
    var sel, range;
    if (window.getSelection) {
        sel = window.getSelection();
        if (sel.rangeCount) {
            range = sel.getRangeAt(0);
            range.deleteContents();
            range.insertNode(document.createTextNode(replacementText));
        }
    } else if (document.selection && document.selection.createRange) {
        range = document.selection.createRange();
        range.text = replacementText;
    }
}


function makeTicketHistoryItem(typeID, action, actionName, type, iconColor, name, newValue, ruleName) {
    var ruleText = ruleName === undefined || ruleName === null || ruleName === '' ? '' : (' (' + htmlEncode('");
            // calculateEditorBarPosition pins the toolbar with position fixed and z-index 89 in
            // the first matching case: at the window top when the dialog header has scrolled off,
            // just under the header when the editor top has passed it, or on the editor's bottom
            // edge when the toolbar would pass it; each also needs the toolbar above the button
            // pane, and otherwise the inline styles are cleared. makeTicketHistoryItem starts with
            // ruleText, a translated rule suffix added only when ruleName is non-empty.
            @__w.Write(LS.Tr.Do("Dispatching rule", (LS.Tr.TranslationEncoding)2));
            // Each case of the switch, matched against the page's historyType constants, builds
            // HTML from translated labels passed through htmlEncode on the client, while
            // actionName, name, newValue and action go in as given. iconColor changes role per
            // case: a CSS style fragment for state and priority, an icon file name for type, asset
            // and flag, a colour for team, and a person's name for transfers and CC users.
            @__w.Write(": \' + ruleName + \')\'));\n    var text = \'\';\n    switch(typeID) {\n        case historyType.StatusChanged:\n            text = htmlEncode(\'");
            // Translated labels in this function sit inside single-quoted JavaScript strings, so a
            // translation must not end the string early.
            @__w.Write(LS.Tr.Do("State changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <b class=\"ticketstate\" style=\"\' + iconColor + \' float: none;\">\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\n            break;\n        case historyType.TypeChanged:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Type changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("helpdesk/icons/\' + iconColor + \'\" align=\"absbottom\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\n            break;\n        case historyType.PriorityChanged:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Priority changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <b style=\"border-radius: 6px; color: #ffffff; font-weight: bold; box-shadow: 1px 1px 4px #BBBBBB; padding: 2px;\' + iconColor + \'\">\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\n            break;\n        case historyType.TeamChanged:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Team changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <b style=\"color:\' + iconColor + \'; font-weight: normal;\">\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\n            break;\n        case historyType.AgentAssigned:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user--arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Assigned to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <b>\' + actionName + \'<\\/b>\';\n            break;\n        case historyType.DeadlineChanged:\n            text = \'<img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/clock.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Deadline changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' \' + action;\n            break;\n        case historyType.AssetAdded:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Asset", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/\' + iconColor + \'\" align=\"absbottom\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TaskAdded:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/date_add.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Event added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \': <b>\' + action + \'<\\/b>\';\n            break;\n        case historyType.Merged:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/arrow-merge.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp<b>#\' + type + \'<\\/b>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("merged into this ticket", (LS.Tr.TranslationEncoding)2));
            // Flagged treats action "1" or "True" as a follow-up added, with the flag coloured by
            // iconColor; any other action shows the grey flag and the removed wording.
            @__w.Write("\');\n            break;\n        case historyType.Flagged:\n            text = (action == \'1\' || action == \'True\' ) ? (\'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/flag_\' + iconColor + \'.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Follow up added", (LS.Tr.TranslationEncoding)2));
            // For an added follow-up, type gives the days: 3 shows ": 3 days", 0 shows ": today",
            // and a negative value adds nothing.
            @__w.Write("\') + (type > 0 ? (\': \' + type + \' \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("days", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\')) : (type == 0 ? \': \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("today", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') : \'\'))) : \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/flag_grey.png\" height=\"16\" width=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Follow up removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.AddedPublicNote:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/note3.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Note added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.AddedInternalNote:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/note.gif\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Internal note added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TicketCreated:\n            text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/startnew16.png\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket created", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.AssetRemoved:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Asset", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/\' + iconColor + \'\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TaskRemoved:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/date_delete.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Event removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \': <b>\' + action + \'<\\/b>\';\n            break;\n        case historyType.CustomfieldAdded:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Custom field", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <img alt=\"\" align=\"absbottom\" width=\"16\" height=\"16\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/customfields.png\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("added", (LS.Tr.TranslationEncoding)2));
            @__w.Write(" ");
            @__w.Write(LS.Tr.Do("by", (LS.Tr.TranslationEncoding)2));
            // CustomfieldAdded adds the value line only when newValue is not blank after trimming,
            // and skips the trailing <br/> when the value already holds a list (<ul).
            @__w.Write("\') + \' <b>\' + name + \'<\\/b>\';\n            if($.trim(newValue) != \'\') text += \'<br />\' + \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Value", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \':&nbsp;\' + newValue + (newValue.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\n            break;\n        case historyType.CustomfieldRemoved:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Custom field", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <img alt=\"\" align=\"absbottom\" width=\"16\" height=\"16\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/customfields.png\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write(" ");
            @__w.Write(LS.Tr.Do("by", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <b>\' + name + \'<\\/b>\';\n            if($.trim(action) != \'\') text += \'<br />\' + \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Old value", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \':&nbsp;\' + action + (action.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\n            break;\n        case historyType.CustomfieldAltered:\n            text = htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Custom field", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <img alt=\"\" align=\"absbottom\" width=\"16\" height=\"16\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/customfields.png\"\\/>&nbsp;<b>\' + actionName + \'<\\/b> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("altered", (LS.Tr.TranslationEncoding)2));
            @__w.Write(" ");
            @__w.Write(LS.Tr.Do("by", (LS.Tr.TranslationEncoding)2));
            // CustomfieldAltered lists old and new values only when they differ after trimming;
            // equal values leave just the heading.
            @__w.Write("\') + \' <b>\' + name + \'<\\/b>\';\n            if($.trim(newValue) != $.trim(action)) {\n                text += \'<br />\' + \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Old value", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \':&nbsp;\' + action + (action.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\n                text += \'<img alt=\"\" width=\"10\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/disc.png\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("New value", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \':&nbsp;\' + newValue + (newValue.indexOf(\"<ul\") >= 0 ? \'\' : \'<br/>\');\n            }\n            break;\n        case historyType.DispatcherRuleApplied:\n            text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/application--arrow.png\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket dispatching rule applied", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \': \' + actionName;\n            break;\n        case historyType.DeclaredAsSpam:\n            text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/layout_ignore.png\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ignored", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.NotSpam:\n            text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/layout_enabled.png\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Undo ignore", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.EditedNote:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/note_edit.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Note edited", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.EditedTask:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/date_edit.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Event edited", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.UserDataAltered:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user-edit.png\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("User data altered", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TicketuserAltered:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/groups.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket user altered", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' \' + htmlEncode(\'");
            // The from and to words are lowercased on the server with ToLowerInvariant before
            // being written into the script.
            @__w.Write(LS.Tr.Do("from", (LS.Tr.TranslationEncoding)2).ToLowerInvariant());
            @__w.Write("\') + \' <b>\' + iconColor + \'</b> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("to", (LS.Tr.TranslationEncoding)2).ToLowerInvariant());
            @__w.Write("\') + \' <b>\' + newValue + \'</b>\';\n            break;\n        case historyType.TicketSLAchanged:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket SLA changed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TicketSLAtimeincreased:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket SLA changed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.CustomSLAadded:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Custom SLA added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.SLARemoved:\n            text += \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("SLA removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.NoteAddedAndStateChanged:\n            text = \'<img alt=\"\" align=\"absmiddle\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/note3.png\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Note added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("and", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("State changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;<b class=\"ticketstate\" style=\"\' + iconColor + \' float: none;\">\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\n            break;\n        case historyType.TicketCreatedAndAgentAssigned:\n            text = \'<img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/startnew16.png\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket created", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("and", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user--arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Assigned to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \' <b>\' + actionName + \'<\\/b>\';\n            break;\n        case historyType.SubscriberAdded:\n        case historyType.Subscribertypealtered:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            // typeID 32 picks the "subscribed as" wording; the other type sharing this case gets
            // "ticket subscription changed to".
            @__w.Write("images/layer--arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + \'<\\/b>&nbsp;\' + (typeID == 32 ? htmlEncode(\'");
            @__w.Write(LS.Tr.Do("subscribed as", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') : htmlEncode(\'");
            @__w.Write(LS.Tr.Do("ticket subscription changed to", (LS.Tr.TranslationEncoding)2));
            // type 1, 2 and 3 then add the secondary-agent, internal-notes-only or view-only
            // label; any other type leaves the text ending in ": ".
            @__w.Write("\')) + \': \';\n            switch (type) {\n                case 1:\n                    text += \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/agent.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Secondary agent", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n                    break;\n                case 2:\n                    text += \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/note.gif\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Limited to internal notes", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n                    break;\n                case 3:\n                    text += \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/eye.png\" width=\"16\" height=\"16\"/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Can only view ticket", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            }\n            break;\n        case historyType.Subscriberremoved:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/layer--minus.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + \'<\\/b>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("ticket subscription removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.Unassigned:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user--minus.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + actionName + \'<\\/b>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("unassigned", (LS.Tr.TranslationEncoding)2).ToLowerInvariant());
            @__w.Write("\');\n            break;\n        case historyType.AgentTransferClient:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/agent_transfer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Agent transfer", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;(\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("user", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'): <b>\' + actionName + \'<\\/b>&nbsp;to&nbsp;<b>\' + iconColor + \'<\\/b>\';\n            break;\n        case historyType.AgentTransferAgent:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/agent_transfer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Agent transfer", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;(\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("agent", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'): <b>\' + actionName + \'<\\/b>&nbsp;to&nbsp;<b>\' + iconColor + \'<\\/b>\';\n            break;\n        case historyType.CreatedDuplicate:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/startnew16_arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Created duplicate", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;<b>#\' + action + \'<\\/b>\';\n            break;\n        case historyType.DuplicatedFrom:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/startnew16_arrow.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Duplicated from", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;<b>#\' + action + \'<\\/b>\';\n            break;\n        case historyType.CCClientRemoved:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user-delete.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + iconColor + \'<\\/b>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("removed as CC user", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.CCClientAdded:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/users--plus.png\" width=\"16\" height=\"16\"\\/>&nbsp;<b>\' + iconColor + \'<\\/b>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("added as CC user", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.SetPersonal:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user_comment.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Set personal", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.UnsetPersonal:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user_comment_del.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Unset personal", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TaskRemovedFromTicket:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/date_link.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Event removed from ticket", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.UserTransfer:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user_transfer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("User transfer", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \': <b>\' + actionName + \'<\\/b>&nbsp;to&nbsp;<b>\' + iconColor + \'<\\/b>\';\n            break;\n        case historyType.TicketEdited:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/layout_wrench.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Ticket subject/description edited", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.TimeWorkedEdited:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/hammer.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Time worked of note set to", (LS.Tr.TranslationEncoding)2));
            // TimeWorkedEdited decodes HTML entities in action through a detached textarea before
            // adding it.
            @__w.Write("\') + \':&nbsp\' + $(\"<textarea/>\").html(action).text();\n            break;\n        case historyType.TimeWorkedRemoved:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/hammer--minus.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Time worked of note removed", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\');\n            break;\n        case historyType.InternalNoteAddedAndStateChanged:\n            text = \'<img alt=\"\" align=\"absmiddle\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/note.gif\" width=\"16\" height=\"16\"\\/> \' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Internal note added", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("and", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("State changed to", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\') + \'&nbsp;<b class=\"ticketstate\" style=\"\' + iconColor + \' float: none;\">\' + capitalizeFirstLetter(actionName) + \'<\\/b>\';\n            break;    \n        case historyType.AttachmentRemoved:\n            text = \'<img alt=\"\" align=\"absbottom\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/attachment_delete.png\" width=\"16\" height=\"16\"\\/>&nbsp;\' + htmlEncode(\'");
            @__w.Write(LS.Tr.Do("Attachment removed", (LS.Tr.TranslationEncoding)2));
            // The switch has no default, so an unknown typeID yields only ruleText. window.onerror
            // posts the page URL, message and stack, or the error object, to the jserror action.
            // Mousedown on links, buttons and editor parts in #DialogLoader is cancelled so focus
            // stays where it is, and toolbar clicks restore the dialog's scroll position after
            // 175, 200 and 250 ms. The htmlEncode declared in this chunk replaces the jQuery-based
            // one above, since the later declaration wins; it returns undefined unchanged and
            // escapes & " ' < >.
            @__w.Write("\') + \':&nbsp<b>\' + action + \'<\\/b>\';\n            break;\n    }\n    return text + ruleText;\n}\n                \nfunction capitalizeFirstLetter(string) {\n    return string.charAt(0).toUpperCase() + string.slice(1);\n}\n\nfunction SelectText(element) {\n    var doc = document\n        , text = doc.getElementById(element)\n        , range, selection\n    ;    \n    if (doc.body.createTextRange) {\n        range = document.body.createTextRange();\n        range.moveToElementText(text);\n        range.select();\n    } else if (window.getSelection) {\n        selection = window.getSelection();        \n        range = document.createRange();\n        range.selectNodeContents(text);\n        selection.removeAllRanges();\n        selection.addRange(range);\n    }\n}\n\n$(document).on('focus', '.cleditorPopup input, .cleditorPopup textarea', function(e) {\n    e.stopPropagation();\n});\n\nwindow.onerror = function (errorMsg, url, lineNumber, column, errorObj) {\n    $.post('");
            @__w.Write(LS.General.PathPrefix());
            // closeIframex compares the upload frame's reply with three exact error strings; each
            // shows an alert, reloads the frame and hides its #btnOK2, and any other reply is
            // stored in #pictureHidden as the uploaded picture.
            @__w.Write("GlobalActions.aspx?action=jserror\', {error: \'Url:\'+window.location.href+\'\\nError: \' + errorMsg + \'\\nStackTrace: \' +  (errorObj == undefined ? \'\' : (errorObj.stack == undefined ? errorObj : errorObj.stack)) });\n}\n\n$(document).on(\'mousedown\', \'#DialogLoader a, .cleditorMain div, #DialogLoader button\', function(e){\n    e.preventDefault();\n    e.stopPropagation();\n});\n\n$(document).on(\'mousedown\', \'#DialogLoader .cleditorToolbar div\', function(e){\n    e.preventDefault();\n    e.stopPropagation();\n    var dialogtop = $(\'#DialogLoader\').scrollTop();\n    setTimeout(function() { $(\'#DialogLoader\').scrollTop(dialogtop);}, 175);\n    setTimeout(function() { $(\'#DialogLoader\').scrollTop(dialogtop);}, 200);\n    setTimeout(function() { $(\'#DialogLoader\').scrollTop(dialogtop);}, 250);\n});\n\n                \nfunction htmlEncode(value) {            \n  return value === undefined ? value :\n        value.toString()\n        .replace(/&/g, \'&amp;\')\n        .replace(/\"/g, \'&quot;\')\n        .replace(/\'/g, \'&#39;\')\n        .replace(/</g, \'&lt;\')\n        .replace(/>/g, \'&gt;\');\n}\n                \nfunction UploadImgx(event, ui) {\n    //reload iframe\n    $(\"#fileUploadContainer iframe\").attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\n}\n\n\nfunction closeIframex(data) {\n    if (data == \"error: no file selected\") {\n        CustomAlert(\"please select file\", \"Error\", \"error\");\n        //reload iframe\n        $(\"#fileUploadContainer iframe\").attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\n        $(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\n    } else if (data == \"Error: during uploading script\") {\n        CustomAlert(\"error during uploading file\", \"Error\", \"error\");\n        //reload iframe\n        $(\"#fileUploadContainer iframe\").attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\n        $(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\n    } else if (data == \"Error: filesize exeeded\") {\n        CustomAlert(\"Max size exceeded(standard 4MB)\", \"Error\", \"error\");\n        $(\"#fileUploadContainer iframe\").attr(\"src\", $(\"#fileUploadContainer iframe\").attr(\"src\"));\n        $(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\n    }\n    else {\n        $(\'#pictureHidden\').val(data);\n        $(\'#picture\').attr(\'src\', \'");
            @__w.Write(LS.General.PathPrefix());
            // Two random numbers up to 10000 make each preview URL new, so the browser fetches the
            // image again. initFileUpload creates the frame container once but points it at url on
            // every call; its OK button clicks #btnOK2 inside the frame and shows the frame's
            // #loading element, and closing the dialog reloads the frame.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=tempuserpic&mm=\' + Math.round(Math.random() * 10000) + \'&ddd=\' + Math.round(Math.random() * 10000));\n        $(\'#fileUploadContainer\').dialog(\'close\');\n    }\n}\n                \nfunction initFileUpload(url) {\n    if($(\"#fileUploadContainer\").length == 0){ \n        $(\"body\").append(\"<div id=\'fileUploadContainer\'><iframe src=\'\"+url+\"\' marginheight=\'0\' marginwidth=\'0\' frameborder=\'0\' style=\'height: 200px\'></iframe></div>\");\n    }\n\n    $(\"#fileUploadContainer iframe\").attr(\"src\", url);\n\n    $(\"#fileUploadContainer\").dialog({\n        autoOpen: false,\n        title: \"");
            @__w.Write(LS.Tr.Do("Upload user image", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\",\n        width: \"440px\",\n        close: function (event, ui) { UploadImgx(event, ui); },\n        modal: true,\n        draggable: false,\n        buttons: {\n            \"");
            @__w.Write(LS.Tr.Do("Ok", (LS.Tr.TranslationEncoding)2));
            @__w.Write("\": function () {\n                //access iframe trick\n                $(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').click();\n                $(\'#fileUploadContainer iframe\').contents().find(\'#loading\').css(\"visibility\", \"visible\");\n            },\n            \"");
            @__w.Write(LS.Tr.Do("Cancel", (LS.Tr.TranslationEncoding)2));
            // LSTimePicker normalises on close: hours clamp to 0 through 23 and minutes to 0
            // through 59, each padded to two digits, and missing parts become 00, so "25:7"
            // becomes "23:07" and "9" becomes "09:00". The slider handlers before it switch minute
            // and second sliders to steps of 5 while a handle has focus and back to 1 on focus
            // out.
            @__w.Write("\": function () {\n                $(this).dialog(\"close\");\n            }\n        }\n    });\n                \n    $(\'#picture\').attr(\'src\', $(\'#picture\').attr(\'src\') + \'&ddd=\' + Math.round(Math.random() * 10000));\n}\n\nfunction openFileUploadDialog(){\n    $(\'#fileUploadContainer iframe\').contents().find(\'#btnOK2\').css(\"display\", \"none\");\n    $(\"#fileUploadContainer\").dialog(\'open\');\n}\n\n$(document).on(\'focusout\', \'.ui_tpicker_minute_slider .ui-slider-handle\', function(event, ui){\n    $(\'.ui_tpicker_minute_slider\').slider({\n                step: 1,\n                min: 0\n                });\n})\n\n$(document).on(\'focusin\', \'.ui_tpicker_minute_slider .ui-slider-handle\', function(event, ui){\n    $(\'.ui_tpicker_minute_slider \').slider({\n                step: 5,\n                min: 0\n                });\n})\n\n$(document).on(\'focusout\', \'.ui_tpicker_second_slider .ui-slider-handle\', function(event, ui){\n    $(\'.ui_tpicker_second_slider\').slider({\n                step: 1,\n                min: 0\n                });\n})\n\n$(document).on(\'focusin\', \'.ui_tpicker_second_slider .ui-slider-handle\', function(event, ui){\n    $(\'.ui_tpicker_second_slider \').slider({\n                step: 5,\n                min: 0\n                });\n})\n\n$.fn.LSTimePicker = function(steps){\n    $(this).timepicker({\n        timeFormat: 'HH:mm',\n        stepMinute: steps ? steps : 1,\n        stepSecond: steps ? steps : 1,\n        onClose: function (dateText, inst) {\n            var parts = $(this).val().split(':');\n            var part1 = parts.length > 0 && parts[0] != '' ? (parseInt(parts[0]) < 0 ? '00' : (parseInt(parts[0]) > 23 ? '23' : parseInt(parts[0]))) : '00';\n            var part2 = parts.length > 1 && parts[1] != '' ? (parseInt(parts[1]) < 0 ? '00' : (parseInt(parts[1]) > 59 ? '59' : parseInt(parts[1]))) : '00';\n            if (parseInt(part1) < 10) part1 = '0' + parseInt(part1);\n            if (parseInt(part2) < 10) part2 = '0' + parseInt(part2);\n            $(this).val((part1 === '' ? '00' : part1) + ':' + (part2 === '' ? '00' : part2));\n        }\n    });\n}\n\nfunction maxFiltersError() {\n    CustomAlert('");
            // The two translated sentences end with the limit 30 written literally into the
            // script.
            @__w.Write(LS.Tr.Do("Maximum amount of filter tabs reached", (LS.Tr.TranslationEncoding)2));
            @__w.Write(". ");
            @__w.Write(LS.Tr.Do("Maximum amount of filter tabs", (LS.Tr.TranslationEncoding)2));
            // checkInputFileSizes compares each selected file's size in KB with window.maxFileSize
            // and returns an HTML list of offenders, or '' when none or when no limit is set: with
            // a limit of 4096, a 5242880-byte file is 5120 KB and is listed as "(5.00MB)".
            // resetFormElement clears an input by wrapping it in a temporary form, resetting and
            // unwrapping it. sortSelectOptions orders options by text and restores the selection.
            // A dropped file is read as UTF-8 text into the drop element, which then gets an input
            // event, and window-level dragover and drop are cancelled so a stray drop does not
            // open the file.
            @__w.Write(@": 30.');
}

function checkInputFileSizes(inputs) {
    var filesError = '';
    if(window.maxFileSize != undefined && window.maxFileSize != '') {
        inputs.each(function() {
            var inputElement = $(this).get(0);
            if(inputElement.files)
            {           
                for(var i = 0; i < inputElement.files.length; i++) {
                    if (parseInt(inputElement.files[i].size) / 1024 > window.maxFileSize) 
                    {
                        filesError += '<li>' + inputElement.files[i].name + ' (' + (parseFloat(parseInt(inputElement.files[i].size) / 1024 / 1024).toFixed(2)) + 'MB)<\\/li>';
                    }
                }
            }
        });
    
        if(filesError != """") filesError = '<ul>' + filesError + '<\\/ul>';
    }
    return filesError;
}

function resetFormElement(e) {
  e.wrap('<form>').closest('form').get(0).reset();
  e.unwrap();
}
      
function initiateColorpicker(element, callback) {
	element.ColorPicker({
		color: rgb2hex(element.css('background-color')),
		onShow: function(colpkr) {
			$(colpkr).fadeIn(500);
			return false;
		},
		onHide: function(colpkr) {
			callback(colpkr);
		},
		onChange: function(hsb, hex, rgb) {
			element.css('background-color', '#' + hex);
			element.css('color', '#' + hex);
		},
        onBeforeShow: function () {
		    $("".colorpicker"").hide();
	    }

	});
}

function changeCulumnNames(table) {
    //change header name of custom hyperlinks
    $(""#"" + table + "" thead tr th"").each(function() {
        if ($(this).text().toLowerCase().indexOf(""hyperlink_"") == 0) {
            var headerName = $(this).text().toLowerCase();
            var newHeaderName = headerName.replace(""hyperlink_"", """");
            $(this).text(newHeaderName);
        }
    });
    //change header name of custom images
    $(""#"" + table + "" thead tr th"").each(function() {
        if ($(this).text().toLowerCase().indexOf(""image_"") == 0) {
            var headerName = $(this).text().toLowerCase();
            var newHeaderName = headerName.replace(""image_"", """");
            $(this).text(newHeaderName);
        }
    });
}

function sortSelectOptions(selectElement) {
    var my_options = selectElement.find('option');
    var selected = selectElement.val();

    my_options.sort(function(a,b) {
        if (a.text > b.text) return 1;
        if (a.text < b.text) return -1;
        return 0
    })

    selectElement.empty().append(my_options);
    selectElement.val(selected);
}
      

//fileDrop
function handleFileSelect(evt, element) {
    evt.preventDefault();

    var files = evt.dataTransfer.files; // FileList object.
    if (files.length > 0) {
        var reader = new FileReader();  
        reader.onload = function(event) {            
            var dropElement = element;
            dropElement.value = event.target.result;
            var eventTrigger = ""input""            
            $(dropElement).trigger(eventTrigger);
        }        
        reader.readAsText(files[0],""UTF-8"");
    }
}

function handleDragOver(evt) {
    evt.stopPropagation();
    evt.preventDefault();
    evt.dataTransfer.dropEffect = 'copy'; // Explicitly show this is a copy.
}

function initiateFileDrop(element) {
    var dropZone = element[0];
    dropZone.addEventListener('dragover', handleDragOver, false);
    dropZone.addEventListener('drop', function(evt){
        handleFileSelect(evt, dropZone) 
    }, false);

    window.addEventListener(""dragover"",function(e){
        e = e || event;
        e.preventDefault();
    },false);

    window.addEventListener(""drop"",function(e){
        e = e || event;
        e.preventDefault();
    },false);
}
      

//Start unlock lansweeper
      
var apiKey = ""API_KEY_PLACEHOLDER"";
var activationUrl;
var unlocked = false;

function unlockLansweeper(isUnlocked, iconElement){
    if(isUnlocked){
        iconElement.attr('src', '");
            // Valid state: shows the valid icon and clears every .errorBlock on the page.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write(@"images/Unlock_Icon_Valid.png');
        var submitBtn = $('#btnSubmitKey');
        $('.errorBlock').html('');
    }else{
        iconElement.attr('src', '");
            // Invalid state: shows the invalid icon and leaves error text in place.
            @__w.Write(LS.General.PathPrefix());
            // initiateUnlockArea validates on every input event, which a file drop also fires, by
            // calling check(value); it recolours every .keyArea and its fieldset, not only this
            // one, and calls validCall or invalidCallback. checkIsValidLicense reports an empty
            // key itself and otherwise asks the server, reloading the page when the message is
            // HttpAntiForgeryException. isValidLicense stores the reply's ReturnValue as
            // activationUrl, or '' when absent, and sets the global unlocked to the inverse of
            // Error.
            @__w.Write(@"images/Unlock_Icon_Invalid.png');
        var submitBtn = $('#btnSubmitKey');
    }
}

function initiateUnlockArea(areaElement, check, validCall, invalidCallback){
    var container = areaElement.parents(""div"").first();
    var unlockIcon = container.find("".unlockIcon"");
    var errorBlock = container.find("".errorBlock"");

    initiateFileDrop(areaElement);

    $(areaElement).on('input', function(e) {
        var value = areaElement.val();
        errorBlock.empty()
        var valid = check(value);
        
        if(valid){
            if(validCall) validCall();
            $('.keyArea').closest('fieldset').css('border-color', '#d5d7d7');
            $('.keyArea').css('color', 'inherit');
        }else{
            if(invalidCallback) invalidCallback();
            $('.keyArea').closest('fieldset').css('border-color', '#ff0000');
            $('.keyArea').css('color', '#ff0000');
        }

        unlockLansweeper(valid, unlockIcon);
    });
}

function checkIsValidLicense(license, errorBlock){
    if(license == ''){
        errorBlock.html('Trial or license key is required.');
        return false;
    }    

    var returnObject = getIsValidLicense(license);
    if(!returnObject.Error){
        errorBlock.html('');
        $('.keyArea').closest('fieldset').css('border-color', '#d5d7d7');
        $('.keyArea').css('color', 'inherit');
        return true; 
    } else{
        if(returnObject.Emsg === 'HttpAntiForgeryException') {
            window.location.reload();
        }
        errorBlock.html(returnObject.Emsg);
        $('.keyArea').closest('fieldset').css('border-color', '#ff0000');
        $('.keyArea').css('color', '#ff0000');
        return false; 
    }
    return success;
}

function isValidLicense(license){
    var returnObject = getIsValidLicense(license);
    if(returnObject.ReturnValue){
        activationUrl = returnObject.ReturnValue;
    }else{
        activationUrl = """";
    }

    unlocked = !returnObject.Error;

    return !returnObject.Error;
}

function getIsValidLicense(license){
    var returnObject;
    $.ajax({
        type: 'POST',
        url: '");
            // The POST runs with async false, so the caller blocks until the reply arrives and can
            // return the parsed object; when the request fails, returnObject stays undefined and
            // callers reading .Error throw.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write(@"licenseActions.aspx',
        data: { action: ""isvalidlicense"", license: license },
        success: function (result) {
            returnObject = JSON.parse(result);
        },
        async: false,
        cache: false,
    });
    return returnObject;
}

function getIsLicenseFilledIn(){
    var isLicenseFilledIn;
    $.ajax({
    url: '");
            // Same blocking pattern, here as a GET with caching turned off.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write(@"licenseActions.aspx?action=islicensefilledin',
    success: function (result) {
        isLicenseFilledIn = JSON.parse(result);
    },
    async: false,
    cache: false,
    });
    
    //unless false is explicitly returned the popup should not be shown, this prevents server errors from showing the popup
    return isLicenseFilledIn != false;
}

function getAreAdminCredentialsFilledIn(){
    var areAdminCredentialsFilledIn;
    $.ajax({
        url: '");
            // Returns ReturnValues.areAdminCredentialsFilledIn from the reply, or undefined when
            // the request fails.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write(@"Firstrun/FirstRunActions.aspx?action=areadmincredentialsfilledin',
        success: function (result) {
            var data = JSON.parse(result);
            areAdminCredentialsFilledIn = data.ReturnValues.areAdminCredentialsFilledIn;
        },
        async: false,
        cache: false,
    });
    return areAdminCredentialsFilledIn;
}

function saveLicense(license){
    var returnObject;

    $.ajax({
        type: 'POST',
        url: '");
            // saveLicense blocks like getIsValidLicense and returns the parsed reply. After it,
            // isValidEmail lowercases the input and accepts a dotted-name or quoted local part
            // with either a bracketed four-number address or a domain ending in two or more
            // letters; checkIsEmail reports an empty address separately, and openActivationTab
            // opens a new tab only for a non-empty URL.
            @__w.Write(LS.General.PathPrefix());
            // The prefilter adds __RequestVerificationToken to every POST when the page has that
            // field: string bodies get it appended unless present, dropping the leading '&' when
            // the body was empty; FormData gets it appended; an undefined body becomes the token
            // alone; other types are only logged. LSSlimSelect needs the select to have an id,
            // copies the chosen option's style to the placeholder, and with addDataCy copies each
            // option's data-cy to the list entry at the same position. Left-menu flyouts open
            // beside their chevron, move left when they would pass the window edge, and hide 200
            // ms after the pointer leaves.
            @__w.Write(@"licenseActions.aspx',
        data: { action: ""savelicense"", license: license },
        success: function (result) {
            returnObject = JSON.parse(result);
        },
        async: false,
        cache: false,
    });

    return returnObject;
}

function isValidEmail(email) {
    var re = /^(([^<>()\[\]\\.,;:\s@""]+(\.[^<>()\[\]\\.,;:\s@""]+)*)|("".+""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$/;
    return re.test(String(email).toLowerCase());
}

function checkIsEmail(email, errorBlock){
    var success = isValidEmail(email);
    if(email == ''){
        errorBlock.html('Email is required');
        return false;
    }

    if(success){
        errorBlock.empty();
    } else{
        errorBlock.html('This is an invalid email address.');
    }
    return success;
}

function openActivationTab(url){
    if (url) {
        window.open(url, '_blank');
    }
}

function validateLicenseOnChange(selector){
    $(document).on('input', selector, function (e) {
        var license = $(this).val();
        isValidLicense(license);
    });
}
      
//End unlock Lansweeper
      
$.ajaxPrefilter(function (options, originalOptions, jqXHR) {
    if (options.type.toLowerCase() == 'post') {
      var verificationToken = $('input[name=""__RequestVerificationToken""]').val();
      if (verificationToken) {
        var dataType = Object.prototype.toString.call(options.data).toLowerCase();
        if(dataType === '[object string]') {
            if(options.data.indexOf('__RequestVerificationToken=') === -1) {
                options.data += '&__RequestVerificationToken=' + encodeURIComponent(verificationToken);
                if (options.data.charAt(0) == '&') {
                    options.data = options.data.substr(1);
                }
            }
        }
        else if(dataType === '[object formdata]') {
            options.data.append('__RequestVerificationToken', verificationToken);
        }
        else if(dataType === '[object undefined]') {
            options.data = '__RequestVerificationToken=' + encodeURIComponent(verificationToken);
        }
        else {
            console.info(dataType);
        }
      }
    }
});

$.fn.LSSlimSelect = function(showSearch = true, selectStyle, addDataCy = false){
    var element = $(this);
    var dataId = element.attr('id');
    if (dataId === undefined) return undefined;

    var slimElement = new SlimSelect({
        select: '#' + dataId,
        onChange: (info) => {
            element.next().find('.placeholder').attr('style', element.find('option[value=""' + info.value + '""]').attr('style'));
        },
        showSearch: showSearch === undefined || showSearch === true
    });
    var slimSelect = element.next();
    slimSelect.find('.placeholder').attr('style', element.find('option').filter(function () { return $(this).text() === slimSelect.find('.placeholder').text(); }).attr('style'));
    if(selectStyle !== undefined) {
      slimSelect.attr('style', selectStyle);
    }

    slimSelect.attr('data-id', dataId);

    if(addDataCy) {
        var optionsCount = 0;
        var slimSelectList = slimSelect.find('.ss-list'); 
        element.find('option').each(function() {
            optionsCount++;
            optionDataCy = $(this).attr('data-cy');
            if(optionDataCy !== undefined && optionDataCy !== '') {
                var dataCy = $(this).attr('data-cy');
                var slimOption =  slimSelectList.find('.ss-option:nth-child(' + optionsCount + ')');
                slimOption.attr('data-cy', dataCy);
            }
        });
    }

    return slimElement;
}

$(document).on('mouseover', '.left-menu-chevron', function (e) {
    clearTimeout(window.leftmenupopup);
    var targetId = $(this).attr('data-target');
    var bottomdrop = $(this).attr('data-bottomdrop') === '1';
    var left = $(this).offset().left + $(this).width();
    var top = $(this).offset().top - 2 - $(window).scrollTop();

    $('.left-menu-chevron').each(function() {
        var chevronTarget = $(this).attr('data-target');
        if(chevronTarget !== targetId) {
            $('#' + chevronTarget).hide();
        }
    });

    $('#' + targetId).show();
    $('#' + targetId).css({ 'left': left + 'px', 'top': (bottomdrop ? (top - 12) : (top - parseInt($('#' + targetId).height()) - 5)) + 'px' });
    $('#' + targetId + ' div').css('height', ($('#' + targetId + ' table').height() - 11) + 'px');
    if (left + $('#' + targetId).width() + 5 > $(window).width()) {
        $('#' + targetId).css({ 'left': $(this).offset().left - $('#' + targetId).width() - 5 + 'px' });
        $('#' + targetId + ' div').hide();
    } else {
        $('#' + targetId + ' div').show();
    }
});

$(document).on('mouseout', '.left-menu-chevron', function (e) {
    var targetId = $(this).attr('data-target');
    window.leftmenupopup = setTimeout(function () {
        $('#' + targetId).hide();
        $('#' + targetId).css('left', '-999px;');
    }, 200);
});

$(document).on('mouseover', '.navigation-popup', function (e) {
    var targetId = $(this).attr('id');
    clearTimeout(window.leftmenupopup);
    $('#' + targetId).show();
});

$(document).on('mouseout', '.navigation-popup', function (e) {
    var targetId = $(this).attr('id');
    window.leftmenupopup = setTimeout(function () {
        $('#' + targetId).hide();
        $('#' + targetId).css('left', '-999px;');
    }, 200);
});

function copyTextToClipboard(text) {
    var $temp = $(""<input>"");
    $(""body"").append($temp);
    $temp.val(text).select();
    document.execCommand(""copy"");
    $temp.remove();
}
");
        }
        
        /// <summary>
        /// Runs once per request before the page lifecycle, in a set order: base setup, then the
        /// response settings and render delegate, then the file dependencies prepared by the
        /// constructor, then request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.js_lansweeper_js_aspx.@__fileDependencies);
            // Turns on ASP.NET request validation, which checks form, query string and cookie
            // values for markup-like input when they are first read.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a constant per-type hash in place of the one the Page base class would compute.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -1773551069;
        }
        
        /// <summary>
        /// Hands straight to Page.ProcessRequest, whose lifecycle ends in the render delegate
        /// writing the script.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
