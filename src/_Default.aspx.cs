/*
 * Hands requests for the default page to MVC by rewriting the path to the application root, then
 * restores the original path.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace DayPilot
{
	public class _Default : System.Web.UI.Page
	{
		public void Page_Load(object sender, EventArgs e)
		{
			string originalUrl = Request.Path;
			HttpContext.Current.RewritePath(Request.ApplicationPath, false);

			IHttpHandler httpHandler = new MvcHttpHandler();
			httpHandler.ProcessRequest(HttpContext.Current);

			HttpContext.Current.RewritePath(originalUrl, false);
		}
	}
}
