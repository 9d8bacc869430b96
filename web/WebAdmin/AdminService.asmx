<%@ WebService Language="C#" Class="AdminService" %>
