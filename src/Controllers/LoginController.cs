/*
 * Handles sign-in, sign-out, registration and username-availability checks through the
 * IUserActions held in iua. A successful login or signup stores the user's Name and UID in session
 * under "name" and "id", and OrderController later reads "id" from there. A login also sets
 * LastLoginDate, which saveUserChanges persists.
 */
using EAD_PROJECT_MVC.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace EAD_PROJECT_MVC.Controllers
{
    public class LoginController : Controller
    {
        private IUserActions iua;

        public LoginController(IUserActions user)
        {
            iua = user;
        }
        public ViewResult Login()
        {
            return View();
        }
        public ActionResult Logout()
        {
            // Clears the session name and calls saveUserChanges before returning to Home.
            Session["name"] = null;
            iua.saveUserChanges();
            return RedirectToAction("index", "Home");
        }
        public ViewResult WrongLogin()
        {
            return View();
        }
        [HttpPost]
        public ActionResult LoginInfo()
        {
            string name = Request["Name"];
            string password = Request["Password"];
           // findUser returns null when no user matches both the name and the password, and that
           // case leads to WrongLogin.
           User us= iua.findUser(name, password);
            if (us == null)
            {
                Session["name"] = null;
                return RedirectToAction("WrongLogin");
            }
            Session["name"] = us.Name;
            Session["id"] = us.UID;
            // The new time reaches storage only because saveUserChanges runs next, on the context
            // that loaded this user.
            us.LastLoginDate = DateTime.Now;
            iua.saveUserChanges();
            return RedirectToAction("index", "Home");
        }
        [ValidateAntiForgeryToken]
        [HttpPost]
        public ActionResult Signup(User us)
        {  

            us.LastLoginDate = DateTime.Now;
            us.JoinDate = DateTime.Now;
            // If the model is valid, the user is added with both dates set to now. Otherwise the
            // form view is shown again with the submitted user.
            if (ModelState.IsValid)
            {
                iua.addUser(us);
                   
            Session["name"] = us.Name;
            Session["id"] = us.UID;
            ModelState.Clear();
            us = null;
            return RedirectToAction("Welcome");
            }
            return View(us);
        }
        public ViewResult Welcome()
        {
            return View();
        }
        public ViewResult Signup()
        {
            return View();

        }
        public JsonResult checkUserName(string name)
        {
           User us =     iua.findUserByName(name);
            string statusMessage;
            if (us != null)
            {
                statusMessage = "Username is not available, try another";
            }
            else
            {
                statusMessage = "Username is available";
            }


            // AllowGet lets a GET request receive this JSON, which is just the status message
            // string.
            return Json(statusMessage, JsonRequestBehavior.AllowGet);
        }

    }
}
