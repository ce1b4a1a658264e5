/*
 * One calendar event, with property names matching DayPilotData's field constants.
 */
using System;

namespace DayPilot.Models
{
	public class DayPilotDataItem
	{
		public object Id { get; set; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public string Text { get; set; }
	}
}
