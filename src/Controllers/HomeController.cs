/*
 * Gives the home page a two-day calendar model filled with four sample one-hour events at random
 * times, and serves a plain About view.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using DayPilot.Models;

namespace DayPilot.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            // A new Random on each request means the events move on every page load.
            var random = new Random();
			// Each id from 1 to 4 gets a start of today plus 0 to 46 whole hours, because Next(47)
			// excludes 47; for example, a draw of 30 for id 3 gives "Event 3" from tomorrow 06:00
			// to 07:00. The query is deferred, so starts are drawn when the calendar enumerates
			// the data.
			var data = Enumerable.Range(1, 4).Select(i => new
			                                               {
			                                               i,
			                                               start = DateTime.Today.AddHours(random.Next(47))
			                                               }).Select(e => new DayPilotDataItem
			                                                              {
			                                                              Id = e.i,
			                                                              Start =
			                                                              e.
			                                                              	start,
			                                                              End =
			                                                              e.
			                                                              	start.
			                                                              	AddHours
			                                                              	(1),
			                                                              Text =
			                                                              	string.
			                                                              	Format
			                                                              	(
			                                                              		"Event {0}",
			                                                              		e.i)
			                                                              });

			// Two days cover today and tomorrow, so even the latest possible start at 46 hours
			// ends at 47 hours, still inside the second day.
			return View(new DayPilotData
	                      {
			              StartDate = DateTime.Today,
	                      Days = 2,
	                      Data = data
	                      });
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
