<%@ page language="C#" autoeventwireup="false" enableviewstate="false" enableeventvalidation="false" responseencoding="utf-8" validaterequest="false" %><%@ Import namespace="LS" %><%
    HttpContext.Current.Response.AddHeader("Content-Type", "text/css");
    Response.Expires = 10080; // A week.
    Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
    bool darkMode = LS.User.Current().DarkMode;
%>

.navmenu {
    list-style-type: none;
    width: 100%;
    display: block;
    outline: 0 none;
    padding: 0;
    margin-top: 0px;
    position: relative;
}

.maindropdown {
    float: left;
    margin: 0px;
    display: block;
    padding-left:0px;
    padding-right:0px;
    position:relative;
    z-index:1000;
}

.maindropdown a {
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
}

.maindropdown .wspan {
    font-family: 'Inter';
    font-style: normal;
    font-weight: 400;
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
    height: 20px;
    display: inline-block;
    border-radius: 2px;
    margin: 6px 12px 4px 12px;
    padding: 0px 8px;
    line-height: 20px;
    user-select: none;
}

.maindropdown .wspan * {
    float: left;
}

.maindropdown > a {
    text-decoration: none !important;
    display: inline-block;
}

.maindropdown > a:hover .wspan {
    background: light-dark(var(--global-neutral-30), var(--global-dark-30));
}

.maindropdown .wspan img {
    margin-right: 8px;
    margin-top: 4px;
    <%if(darkMode)
    {%>
        filter: invert(1);
    <%}%>
    }

.maindropdown .wspan:hover {
    text-decoration: none !important;
}

.newMenuItem {
    float: right;
    color: light-dark(var(--global-cyan-60), var(--global-cyan-20));
}

.wspan .newMenuItem {
    margin-left: 8px;
}

.cloudMenuItem {
    float: right;
}

<%if(darkMode)
{%>
    .cloudMenuItem img {
        filter: invert(1);
    }
<%}%>

.wspan .cloudMenuItem {
    margin-left: 8px;
}

/* Menu popup */

.menubox {
    display: none;
    position: fixed;
    z-index: 2000;
    outline: 0 none;
    overflow: hidden;
    top: 0;
    padding: 0px;
    <%if(LS.User.Current().DarkMode)
    {%>
        box-shadow: 0px 4px 25px var(--global-dark-10);
        border: 1px solid #111111;
        background: var(--global-dark-60);
    <%}
    else
    {%>
        box-shadow: 0px 4px 25px rgba(176, 178, 181, 0.25);
        border: 1px solid var(--global-neutral-30);
        background: var(--global-white-100);
    <%}%>
    border-radius: 6px;
    font-family: 'Inter';
    font-style: normal;
    font-weight: normal;
    font-size: 12px;
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
    line-height: 100%;
    font-feature-settings: 'salt' on;
    user-select: none;
    line-height: 100%;
}

.menubox a * {
    pointer-events: none;
}

.menubox .left-navbar-column {
    padding: 8px 0px 16px 16px;
    width: 226px;
    vertical-align: top;
}

.navbar-frames-holder {
    overflow-x: hidden;
    overflow-y: auto;
}

.navbar-frame {
    display: flex;
    flex-direction: column;
    align-items: flex-start;
    padding: 8px 16px 0px 0px;
    gap: 2px;
    width: 226px;
    flex: none;
    flex-grow: 0;
}

.navbar-frame > span {
    display: flex;
    flex-direction: row;
    align-items: center;
    padding: 0px 8px;
    gap: 19px;
    height: 20px;
    flex: none;
    order: 0;
    flex-grow: 0;
    font-weight: 600;
}

.navbar-link > a, .navbar-frame > a {
    font-weight: 400;
    color: light-dark(var(--global-neutral-90), var(--global-white-100));
    text-decoration: none;
    border-radius: 4px;
    width: 210px;
    padding: 4px 8px;
    height: 16px;
    display: block;
    border-radius: 4px;
    cursor: pointer;
}

.menubox .inactive-link a {
    color: var(--global-neutral-60);
    cursor: default;
}

.navbar-frame > a {
    font-weight: 600;
}

.navbar-link:not(.inactive-link) > a:hover, .navbar-frame > a:hover, .navbar-frame > a.active {
    background: light-dark(var(--global-neutral-30), var(--global-dark-50));
}

.navbar-link > a td:first-child {
    width: 16px;
}

.navbar-link > a td:nth-child(2) {
    width: 100%;
    max-width: 130px;
    word-wrap: break-word;
    overflow: hidden;
    text-overflow: ellipsis;
    height: 16px;
}

.navbar-frame .navigation-amount {
    text-align: right;
    font-weight: 400;
    color: light-dark(var(--global-neutral-80), #dddddd);
}

.left-navbar-column td:first-child img, .right-navbar-column td:first-child img {
    margin-right: 8px;
    margin-top: 0px;
}

.navbar-frame > a td:first-child {
    width: 100%;
    max-width: 160px;
    word-wrap: break-word;
    overflow: hidden;
    text-overflow: ellipsis;
    height: 16px;
}

.navbar-frame > a td:nth-child(3) img {
    margin-left: 10px;
}

@-moz-document url-prefix() {
    .navbar-frame > a td:nth-child(3) img {
        margin-top: 1px;
    }
}

/* Right-column */

.right-navbar-column {
    vertical-align: top;
    width: 226px;
    border-left: 1px solid var(--global-neutral-60);
    border-color: light-dark(var(--global-neutral-60), #3e3d3c);
    display: none;
    padding: 8px 0px 16px 16px;
    background: light-dark(var(--global-white-100), var(--global-dark-60));
}

.right-navbar-column > div {
    overflow-x: hidden;
    overflow-y: scroll;
    padding-right: 16px;
}

.navigation-popup-list .navbar-link a.selected {
    background: light-dark(var(--global-neutral-30), var(--global-dark-50));
}

/* Search */

.menubox .navbar-search {
    display: flex;
    flex-direction: row;
    align-items: center;
    padding: 4px 4px 4px 30px;
    width: 220px;
    height: 32px;
    border: 1px solid var(--global-neutral-60);
    border-color: light-dark(#ffffff, var(--global-dark-50));
    box-sizing: border-box;
    border-radius: 6px;
    flex: none;
    flex-grow: 0;
    order: 0;
    flex-grow: 0;
    margin: 8px 0px 16px 0px;
    background: #ffffff url('<% = LS.General.PathPrefix() %>images/search12.png') no-repeat scroll left 10px center;
    background-color: light-dark(#ffffff, var(--global-dark-50));
    outline: none;
}

.menubox .navbar-search:focus {
    border: 1px solid var(--global-cyan-50);
    background: #ffffff url('<% = LS.General.PathPrefix() %>images/search12-dark.png') no-repeat scroll left 10px center;
    <%if(darkMode)
    {%>
        background: var(--global-dark-50) url('<% = LS.General.PathPrefix() %>images/search12.png') no-repeat scroll left 10px center;
    <%}%>
}

.menubox .navbar-search:hover {
    background: #ffffff url('<% = LS.General.PathPrefix() %>images/search12-dark.png') no-repeat scroll left 10px center;
    <%if(darkMode)
    {%>
        background: var(--global-dark-50) url('<% = LS.General.PathPrefix() %>images/search12.png') no-repeat scroll left 10px center;
    <%}%>
}

.menubox .navbar-search::placeholder {
    color: light-dark(var(--global-neutral-60), #dddddd);
}

.menubox .navbar-search:hover::placeholder {
    color: light-dark(var(--global-white-100), var(--global-neutral-90));
}

.menubox .navbar-search:focus::placeholder {
    color: light-dark(var(--global-neutral-100), #dddddd);
}

.left-navbar-column .navbar-search {
    margin-bottom: 0px;
}

.navbar-search-label {
    display: none;
    padding: 3px 5px;
    color: light-dark(var(--global-red-100), var(--global-red-90));
    position: absolute;
    top: 80px;
    left: 40px;
    background-color: light-dark(var(--global-white-100), var(--global-dark-20));
    border: solid 1px #cccccc;
    border-radius: 3px;
    <%if(!darkMode)
    {%>
        box-shadow: 1px 1px 1px #aaa;
    <%}%>
    height: 16px;
    line-height: 100%;
}

.cloudInfo .wspan, a.is-new, tr.is-new {
    background: light-dark(var(--global-blue-10), var(--global-blue-40));
}
tr.is-new span {
    pointer-events: none;
}

/* Scrollbar visibility fix */

@-moz-document url-prefix() {
    .right-navbar-column > div {
        overflow-y: auto;
    }
}

.menubox div {
    scrollbar-width: thin;
}

.menubox ::-webkit-scrollbar {
    -webkit-appearance: none;
    width: 10px;
}

.menubox ::-webkit-scrollbar-thumb {
    border-radius: 5px;
    background-color: rgba(0,0,0,.5);
    -webkit-box-shadow: 0 0 1px rgba(255,255,255,.5);
}
