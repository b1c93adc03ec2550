<%@ Application Inherits="Telvalia.MvcApplication" Language="C#" %>
