<%@ Page Language="C#" Inherits="Scanning_ScanningQueue_ScanningQueueActions" %>
