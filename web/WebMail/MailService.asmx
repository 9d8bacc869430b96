<%@ WebService Language="C#" Class="MailService" %>
