/*
 * Serves the home and about pages as views, holding a data context that is released along with the
 * controller.
 */
using System.Web.Mvc;
using Solrilio.Models;

namespace Solrilio.Controllers
{
    public class HomeController : Controller
    {
        private solrilioEntities db = new solrilioEntities();

        public ActionResult Index()
        {
            // The welcome text reaches the view through the dynamic ViewBag.
            ViewBag.Message = "Welcome to ASP.NET MVC!";

            return View();
        }

        public ActionResult About()
        {
            return View();
        }

        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}
