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

        /// <summary>
        /// Builds a new calendar on every call. The model's dates and data are bound first, and the
        /// display options are applied after them.
        /// </summary>
        public static string DayPilot(this HtmlHelper helper, DayPilotData model, DayPilotViewOptions options)
        {
            var c =  new DayPilotCalendar();

            if(model != null)
            {
                model.CopyTo(c);
            }

	        if (options != null)
	        {
		        options.CopyTo(c);
	        }

	        var b = new StringBuilder();

	        // Disposing the writers leaves b usable, so the closing tag can still be appended
	        // after the calendar markup.
	        b.Append("<div class=\"dayPilot\">");
	        using (var writer = new StringWriter(b))
	        {
		        using (var tw = new HtmlTextWriter(writer))
		        {
			        c.RenderControl(tw);
		        }
	        }
	        b.Append("</div>");

	        return b.ToString();
        }
    }
}
