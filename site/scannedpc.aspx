<%@ Page Language="C#" Inherits="scannedpc" %>
