<%@ Page Language="C#"  AutoEventWireup="true" CodeFile="AssetpagesActions.aspx.cs" Inherits="Configuration_AssetPages_AssetpagesActions"  %>
