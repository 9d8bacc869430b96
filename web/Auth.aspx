<%@ Page Language="C#" AutoEventWireup="true" Inherits="Auth" %>
