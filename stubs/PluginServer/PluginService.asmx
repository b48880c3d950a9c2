<%@ WebService Language="C#" Class="PluginServer.PluginService, PluginServer" %>
