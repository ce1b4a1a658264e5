/*
 * Renders a DayPilotCalendar to an HTML string for views: the model and then the options are
 * copied onto a new calendar, whose markup is wrapped in a div.
 */
using System;
using System.IO;
using System.Text;
using System.Web.Mvc;
using System.Web.UI;
using DayPilot.Models;
using DayPilot.Web.Ui;

namespace DayPilot.Views
{
    public static class DayPilotExtensions
    {
        public static string DayPilot(this HtmlHelper helper, DayPilotData model)
        {
	        return DayPilot(helper, model, null);
        }

        public static string DayPilot(this HtmlHelper helper, DayPilotData model, DayPilotViewOptions options)
        {
            // A fresh control is made on each call, so nothing carries over between renders; a
            // null model or null options leaves the control's defaults in place.
            var calendar = new DayPilotCalendar();

            if(model != null)
            {
                model.CopyTo(calendar);
            }

	        if (options != null)
	        {
		        options.CopyTo(calendar);
	        }

	        var html = new StringBuilder();

	        // Disposing the writers leaves html usable, so the closing tag can still be appended
	        // after the calendar markup.
	        html.Append("<div class=\"dayPilot\">");
	        using (var writer = new StringWriter(html))
	        {
		        using (var tw = new HtmlTextWriter(writer))
		        {
			        // RenderControl writes straight into the StringBuilder through the chained
			        // writers.
			        calendar.RenderControl(tw);
		        }
	        }
	        html.Append("</div>");

	        return html.ToString();
        }
    }
}
