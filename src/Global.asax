<%@ Application Inherits="Sistema_web.Global" Language="C#" %>
