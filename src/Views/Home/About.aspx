<%@ Page Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>About</title></head>
<body>
<h1>About</h1>
<p>This site shows a calendar of events.</p>
</body>
</html>
