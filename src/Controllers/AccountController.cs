/*
 * Handles user registration, login and logout through the IAccount store that Ninject injects.
 * LoginInfo checks the posted credentials and, on success, puts the user's name and UID in
 * session, where other controllers read them. CheckUserName answers a JSON query on whether a name
 * is still free.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using EAD_PROJECT_MVC.Models;


namespace EAD_PROJECT_MVC.Controllers
{       
    public class AccountController : Controller
    {
        private IAccount ia;
        public AccountController(IAccount i)
        {
            this.ia = i;
        }
       

        public JsonResult CheckUserName()
        {
            bool flag = true;
            string value = Request["Name"];
            List<User> u = ia.AllUsers();            
            // The comparison is exact and case-sensitive: with "Ann" stored, a request for "ann"
            // still returns true, meaning the name is available.
            foreach (User u1 in u)
            {
                if (u1.Name.Equals(value))
                {
                    flag = false;
                }
            }
            return Json(flag, JsonRequestBehavior.AllowGet);
        }
        public ActionResult Index()
        {
            return View();
        }

        // GET: /Account/Register
        public ActionResult Register()
        {
            return View();
        }

        // POST: /Account/Register
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Register(User U)
        {
            if (ModelState.IsValid)
            {

                ia.AddUser(U);
                // Clearing ModelState and the model makes the view render an empty form instead of
                // echoing the saved values.
                ModelState.Clear();
                U = null;
                ViewBag.Message = "Successfully Registration Done";
            }
            return View(U);
        }

        //Get:Login
        public ViewResult Login()
        {
            return View();
        }
        public ActionResult Logout()
        {
            Session["name"] = null;
            return RedirectToAction("index", "Home");
        }

        public ViewResult WrongLogin()
        {
            return View();
        }

        [HttpPost]
        public ActionResult LoginInfo()
        {
            User u = new User();
            u.Name = Request["Name"];
            u.Password= Request["Password"];
            // Login returns the single user whose name and password both match, or null when none
            // does.
            User user = ia.Login(u);

            if (user == null)
            {
                Session["name"] = null;
                return RedirectToAction("WrongLogin");
            }
            Session["name"] = user.Name;
            // ProductController.detail casts Session["id"] to int when it places an order, so the
            // value must be set here.
            Session["id"] = user.UID;
            return RedirectToAction("index", "Home");
        }

        public ViewResult Welcome()
        {
            return View();
        }
	}
}
