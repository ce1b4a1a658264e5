// Stands in for the calendar control DayPilot.Web.Ui.DayPilotCalendar, which no registry serves: a
// small working replacement that draws the days, hours and events as a plain HTML table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DayPilot.Web.Ui
{
    public class DayPilotCalendar : DataBoundControl
    {
        private class Event
        {
            public DateTime Start, End;
            public string Text, Value;
        }

        private readonly List<Event> _events = new List<Event>();

        public int Days { get; set; } = 1;
        public DateTime StartDate { get; set; } = DateTime.Today;
        public string DataStartField { get; set; }
        public string DataEndField { get; set; }
        public string DataTextField { get; set; }
        public string DataValueField { get; set; }
        public int BusinessBeginsHour { get; set; } = 9;
        public int BusinessEndsHour { get; set; } = 18;
        public string DayFontSize { get; set; } = "10pt";
        public string EventFontSize { get; set; } = "8pt";
        public string HourFontSize { get; set; } = "16pt";
        public int HourHeight { get; set; } = 40;
        public int HourWidth { get; set; } = 40;
        public bool ShowHours { get; set; } = true;

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Table; }
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            _events.Clear();
            foreach (object item in data)
            {
                _events.Add(new Event
                {
                    Start = Convert.ToDateTime(DataBinder.Eval(item, DataStartField)),
                    End = Convert.ToDateTime(DataBinder.Eval(item, DataEndField)),
                    Text = Convert.ToString(DataBinder.Eval(item, DataTextField)),
                    Value = Convert.ToString(DataBinder.Eval(item, DataValueField))
                });
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            DateTime first = StartDate.Date;
            writer.Write(ShowHours ? "<tr><th></th>" : "<tr>");
            for (int d = 0; d < Days; d++)
                writer.Write("<th style=\"font-size:{0}\">{1:yyyy-MM-dd}</th>", DayFontSize, first.AddDays(d));
            writer.Write("</tr>");

            for (int h = 0; h < 24; h++)
            {
                bool business = h >= BusinessBeginsHour && h < BusinessEndsHour;
                writer.Write("<tr class=\"{0}\" style=\"height:{1}px;background:{2}\">",
                    business ? "business" : "off", HourHeight, business ? "#fff" : "#eee");
                if (ShowHours)
                    writer.Write("<td style=\"width:{0}px;font-size:{1}\">{2:00}:00</td>", HourWidth, HourFontSize, h);

                for (int d = 0; d < Days; d++)
                {
                    DateTime hour = first.AddDays(d).AddHours(h);
                    writer.Write("<td>");
                    // Each event is written only as text in the cell of the hour it starts in,
                    // whatever its length, unlike DayPilot's own calendar, which draws an event as
                    // a box stretched over its whole duration.
                    foreach (Event e in _events.Where(e => e.Start >= hour && e.Start < hour.AddHours(1)))
                    {
                        writer.Write("<div data-value=\"{0}\" style=\"font-size:{1}\">{2:HH:mm}-{3:HH:mm} {4}</div>",
                            HttpUtility.HtmlAttributeEncode(e.Value), EventFontSize, e.Start, e.End,
                            HttpUtility.HtmlEncode(e.Text));
                    }
                    writer.Write("</td>");
                }
                writer.Write("</tr>");
            }
        }
    }
}
