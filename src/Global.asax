<%@ Application Inherits="Galeria2.Global" Language="C#" %>
