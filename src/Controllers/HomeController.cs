/*
 * Serves the home page, where login and logout redirect.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace EAD_PROJECT_MVC.Controllers
{
    public class HomeController : Controller
    {
        public ViewResult Index()
        {
            return View();
        }
    }
}
