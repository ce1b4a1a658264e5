using System;
using System.Net;
using System.Web.UI.WebControls;
using DayPilot.Models;
using DayPilot.Views;
using Xunit;

namespace DayPilot.Tests
{
    public class CalendarTests
    {
        private static string Get(string path)
        {
            // WebClient throws on any answer other than a success.
            return new WebClient().DownloadString("http://127.0.0.1:8080" + path);
        }

        [Fact]
        public void ServedCalendarShowsFourEventsInTwoDays()
        {
            foreach (string path in new[] { "/", "/Default.aspx" })
            {
                string page = Get(path);
                for (int i = 1; i <= 4; i++)
                    Assert.Contains("Event " + i + "</div>", page);
                Assert.Contains(DateTime.Today.ToString("yyyy-MM-dd") + "</th>", page);
                Assert.Contains(DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + "</th>", page);
                // No date from the third day may appear anywhere on the page, which holds both
                // pages to two days.
                Assert.DoesNotContain(DateTime.Today.AddDays(2).ToString("yyyy-MM-dd"), page);
            }
        }

        [Fact]
        public void ServedAboutPageShowsItsHeading()
        {
            Assert.Contains("<h1>About</h1>", Get("/Home/About"));
        }

        [Fact]
        public void EventsLandInTheirDaysColumnsAndOutsideOnesAreLeftOut()
        {
            DateTime day = new DateTime(2026, 3, 2);
            // Hours count from midnight of the first day: 36 lands on day two at 12:00, and 50 on
            // day three at 02:00, outside the two shown days.
            var model = new DayPilotData
            {
                StartDate = day,
                Days = 2,
                Data = new[]
                {
                    new DayPilotDataItem { Id = 1, Start = day.AddHours(10), End = day.AddHours(11), Text = "First" },
                    new DayPilotDataItem { Id = 2, Start = day.AddHours(36), End = day.AddHours(37), Text = "Second" },
                    new DayPilotDataItem { Id = 3, Start = day.AddHours(50), End = day.AddHours(51), Text = "Later" }
                }
            };

            string html = DayPilotExtensions.DayPilot(null, model, null);

            // Each hour row holds its label, then one cell per day, so the first event fills day
            // one's 10:00 cell and day two's cell stays empty.
            Assert.Contains("10:00</td><td><div data-value=\"1\" style=\"font-size:8pt\">10:00-11:00 First</div></td><td></td></tr>", html);
            Assert.Contains("12:00</td><td></td><td><div data-value=\"2\" style=\"font-size:8pt\">12:00-13:00 Second</div></td></tr>", html);
            Assert.DoesNotContain("Later", html);
        }

        [Fact]
        public void GivenOptionsReachTheMarkupAndEmptyOnesKeepTheCalendarValue()
        {
            var options = new DayPilotViewOptions
            {
                Width = Unit.Pixel(640),
                Height = Unit.Pixel(480),
                DayFontSize = "",
                HourFontSize = "12pt",
                HourWidth = 55,
                ShowHours = true,
                BusinessBeginsHour = 7
            };

            string html = DayPilotExtensions.DayPilot(null, new DayPilotData(), options);

            Assert.Contains("width:640px", html);
            Assert.Contains("height:480px", html);
            Assert.Contains("<td style=\"width:55px;font-size:12pt\">07:00", html);
            // Moving BusinessBeginsHour to 7 makes the 07:00 row a business row with a white
            // background; the 40px height is the default, since no height is given.
            Assert.Contains("<tr class=\"business\" style=\"height:40px;background:#fff\"><td style=\"width:55px;font-size:12pt\">07:00", html);
            // The empty DayFontSize given above must leave the default 10pt in the day headers.
            Assert.Contains("<th style=\"font-size:10pt\">", html);
        }
    }
}
