// Stand-in for the Telerik.Web.Mvc UI library (not served by any registry): only the members
// this project calls, doing their work in plain ASP.NET MVC 3.
using System.Collections;
using System.Web.Mvc;
using System.Web.Routing;

namespace Telerik.Web.Mvc
{
    /// <summary>
    /// The rows a grid action hands to its view, or to the browser as JSON.
    /// </summary>
    public class GridModel<T>
    {
        public IEnumerable Data { get; set; }
    }

    /// <summary>
    /// For an AJAX request, replaces the view of a GridModel by the model itself as JSON; any other
    /// request renders the view as it is.
    /// </summary>
    public class GridActionAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuted(ActionExecutedContext filterContext)
        {
            var view = filterContext.Result as ViewResultBase;
            if (view != null && view.ViewData.Model != null
                && view.ViewData.Model.GetType().IsGenericType
                && view.ViewData.Model.GetType().GetGenericTypeDefinition() == typeof(GridModel<>)
                && filterContext.HttpContext.Request.IsAjaxRequest())
            {
                filterContext.Result = new JsonResult { Data = view.ViewData.Model, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }
    }
}

namespace Telerik.Web.Mvc.Extensions
{
    public static class ControllerExtensions
    {
        /// <summary>
        /// The grid's paging, sorting, grouping and filter values of the current request, as route
        /// values, so a redirect lands on the same grid page.
        /// </summary>
        public static RouteValueDictionary GridRouteValues(this Controller controller)
        {
            var values = new RouteValueDictionary();
            foreach (string key in new[] { "page", "size", "orderBy", "groupBy", "filter" })
            {
                string value = controller.Request.QueryString[key] ?? controller.Request.Form[key];
                if (value != null)
                {
                    values[key] = value;
                }
            }
            return values;
        }
    }
}
