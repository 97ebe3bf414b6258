<%@ Page Language="C#" Inherits="reportSoftware" %>
<!DOCTYPE html>
<html>
<head><title><%: ViewModel.Title %></title></head>
<body>
<!-- #include virtual="~/Report/ReportView.inc" -->
</body>
</html>
