<%@ Page Language="C#" AutoEventWireup="true" Inherits="WebAdmin_ServerStatus_SearchLogs" %>
