<%@ Page Inherits="System.Web.Mvc.ViewPage<DayPilot.Models.DayPilotData>" %>
<!DOCTYPE html>
<html>
<head><title>Calendar</title></head>
<body>
<%= Html.DayPilot(Model) %>
</body>
</html>
