/*
 * Adds HandleErrorAttribute globally, so an unhandled action exception renders the Error view when
 * custom errors are on.
 */
using System.Web;
using System.Web.Mvc;

namespace EAD_PROJECT_MVC
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
