<%@ Application Inherits="DayPilot.MvcApplication" Language="C#" %>
