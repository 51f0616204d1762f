/*
 * Sets up the MVC application at start-up. Application_Start registers all areas first, then adds
 * HandleErrorAttribute as a global filter, and then fills the route table. The route table skips
 * .axd resource requests and sends every other path through the controller/action/id pattern.
 */
using System;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace TelerikMvcApplication1
{
    // Note: For instructions on enabling IIS6 or IIS7 classic mode, 
    // visit http://go.microsoft.com/?LinkId=9394801
    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // A request for /Organisation/Edit/5 maps to controller Organisation, action Edit and
            // id 5, while a bare / goes to Home.Index with no id.
            routes.MapRoute(
                name: "Default",
                url: "{controller}/{action}/{id}",
                defaults: new { controller = "Home", action = "Index", id = UrlParameter.Optional } // Parameter defaults
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);
        }
    }
}
