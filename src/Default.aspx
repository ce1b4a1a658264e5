<%@ Page Inherits="DayPilot._Default" %>
