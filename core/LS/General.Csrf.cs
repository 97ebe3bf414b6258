/*
 * Returns the anti-forgery token as a hidden form field, creating it once and storing it in the
 * session, so later calls in that session reuse it.
 */
using System;
using System.Web;

namespace LS
{
    public static partial class General
    {
        /// <summary>The hidden __RequestVerificationToken field that the client script adds to its posts; one token a session.</summary>
        public static string GetCsrfHtml()
        {
            var context = HttpContext.Current;
            // Without a session the token lives only in HttpContext.Items, so each request then
            // gets a new one.
            string token = (context.Session != null ? context.Session["__RequestVerificationToken"] : context.Items["__RequestVerificationToken"]) as string;
            if (token == null)
            {
                // Format "N" gives 32 hex digits with no dashes or quotes, so it goes into the
                // value attribute below without encoding.
                token = Guid.NewGuid().ToString("N");
                if (context.Session != null) context.Session["__RequestVerificationToken"] = token;
                else context.Items["__RequestVerificationToken"] = token;
            }
            return "<input name=\"__RequestVerificationToken\" type=\"hidden\" value=\"" + token + "\" />";
        }
    }
}
