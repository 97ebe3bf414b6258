<%@ Page Language="C#" AutoEventWireup="true" CodeFile="banner.aspx.cs" Inherits="customdata_banner" EnableViewState="false" EnableEventValidation="false" EnableSessionState="ReadOnly" ResponseEncoding="utf-8" %>

<!DOCTYPE html>

<html>
    <head runat="server"><title></title></head>
    <body>
        <form id="form1" runat="server">
        <div>
            test
        </div>
        </form>
    </body>
</html>
