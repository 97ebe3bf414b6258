<%@ Page Language="C#" Inherits="Cache_TicketType" %>
