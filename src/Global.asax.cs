/*
 * Runs once when the web application starts and once when it ends. At start it registers the Web
 * API setup, then the global MVC filters, then the MVC routes. At end it stops the Ninject kernel
 * through NinjectWebCommon.
 */
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Routing;
using EAD_PROJECT_MVC.App_Start;

namespace EAD_PROJECT_MVC
{
    public class MvcApplication : System.Web.HttpApplication
    {
        protected void Application_Start()
        {
            // Web API is configured before the MVC routes are added, so its routes sit ahead of
            // the catch-all Default route in the shared route table.
            GlobalConfiguration.Configure(WebApiConfig.Register);
            FilterConfig.RegisterGlobalFilters(GlobalFilters.Filters);
            RouteConfig.RegisterRoutes(RouteTable.Routes);
        }

        protected void Application_End()
        {
            NinjectWebCommon.Stop();
        }
    }
}
