<%@ Application Inherits="IE9test.Global" Language="C#" %>
