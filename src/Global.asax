<%@ Application Codebehind="Global.asax.cs" Inherits="EAD_PROJECT_MVC.MvcApplication" Language="C#" %>
