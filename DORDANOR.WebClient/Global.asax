<%@ Application Inherits="DORDANOR.WebClient.MvcApplication" Language="C#" %>
