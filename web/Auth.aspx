<%@ Page Language="C#" AutoEventWireup="true" Theme="" StyleSheetTheme="" Inherits="Auth" %>
