/*
 * View model holding a calendar range and its events; CopyTo pushes it onto a DayPilotCalendar and
 * binds the events by the property names in its constants.
 */
using System;
using System.Collections.Generic;
using DayPilot.Web.Ui;

namespace DayPilot.Models
{
	public class DayPilotData
    {
		public IEnumerable<DayPilotDataItem> Data { get; set; }
		public int? Days { get; set; }
		public DateTime? StartDate { get; set; }

        public void CopyTo(DayPilotCalendar calendar)
        {
            // If Days or StartDate is unset, the calendar keeps its own value.
            if (Days.HasValue)
            {
                calendar.Days = Days.Value;
            }

            if (StartDate.HasValue)
            {
                calendar.StartDate = StartDate.Value;
            }

            // These names must match DayPilotDataItem's property names, or binding cannot find the
            // fields.
            calendar.DataEndField = DataEndField;
            calendar.DataStartField = DataStartField;
            calendar.DataTextField = DataTextField;
            calendar.DataValueField = DataValueField;

            // When Data is null, nothing is bound.
            if (Data != null)
            {
                calendar.DataSource = Data;
                calendar.DataBind();
            }
        }

        public const string DataEndField = "End";
        public const string DataStartField = "Start";
        public const string DataTextField = "Text";
        public const string DataValueField = "Id";
    }
}
