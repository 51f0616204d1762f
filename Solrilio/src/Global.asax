<%@ Application Codebehind="Global.asax.cs" Inherits="Solrilio.MvcApplication" Language="C#" %>
