<%@ Page Language="C#" Inherits="Cache_CredentialMapping" %>
