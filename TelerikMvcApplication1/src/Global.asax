<%@ Application Codebehind="Global.asax.cs" Inherits="TelerikMvcApplication1.MvcApplication" Language="C#" %>
