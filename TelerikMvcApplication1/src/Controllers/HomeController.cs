/*
 * Serves the home and about pages and hands a welcome message to the Index view through ViewBag.
 */
using System.Web.Mvc;

namespace TelerikMvcApplication1.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Message = "Welcome to ASP.NET MVC!";
            
            return View();
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
