/*
 * Optional display settings for a DayPilotCalendar; CopyTo copies only the ones that are set, so
 * unset nullable values and null or empty strings leave the calendar's own values.
 */
using System.Web.UI.WebControls;
using DayPilot.Web.Ui;

namespace DayPilot.Views
{
    public class DayPilotViewOptions
    {
        /// <summary>
        /// Nothing here checks that BusinessBeginsHour comes before BusinessEndsHour; the values
        /// pass through as given.
        /// </summary>
        public int? BusinessBeginsHour { get; set; }
        public int? BusinessEndsHour { get; set; }
        public string DayFontSize { get; set; }
        public string EventFontSize { get; set; }
        /// <summary>
        /// Unit is a value type, so Height and Width use Unit? to tell an unset size from a set
        /// one.
        /// </summary>
        public Unit? Height { get; set; }
        public string HourFontSize { get; set; }
        public int? HourHeight { get; set; }
        public int? HourWidth { get; set; }
        public bool? ShowHours { get; set; }
        public Unit? Width { get; set; }

        public void CopyTo(DayPilotCalendar calendar)
        {
            if (BusinessBeginsHour.HasValue)
                calendar.BusinessBeginsHour = BusinessBeginsHour.Value;

            if (BusinessEndsHour.HasValue)
                calendar.BusinessEndsHour = BusinessEndsHour.Value;

            // An empty string counts as unset, so these options cannot clear a font size to empty.
            if (!string.IsNullOrEmpty(DayFontSize))
                calendar.DayFontSize = DayFontSize;

            if (!string.IsNullOrEmpty(EventFontSize))
                calendar.EventFontSize = EventFontSize;

            if (Height.HasValue)
                calendar.Height = Height.Value;

            if (Width.HasValue)
                calendar.Width = Width.Value;

            if (!string.IsNullOrEmpty(HourFontSize))
                calendar.HourFontSize = HourFontSize;

            if (HourHeight.HasValue)
                calendar.HourHeight = HourHeight.Value;

            if (HourWidth.HasValue)
                calendar.HourWidth = HourWidth.Value;

            if (ShowHours.HasValue)
                calendar.ShowHours = ShowHours.Value;
        }
    }
}
