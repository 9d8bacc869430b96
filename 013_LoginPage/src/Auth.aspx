<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Auth.aspx.cs" Inherits="Auth" %>
