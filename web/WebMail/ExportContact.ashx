<%@ WebHandler Language="C#" Class="ContactExportHandler" %>
