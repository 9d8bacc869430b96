<%@ WebService Language="C#" Class="AuthService" %>
