<%@ WebHandler Language="C#" Class="ExportHandler" %>
