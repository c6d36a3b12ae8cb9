/*
 * Serves the admin area: login, then listing, adding, editing and deleting users and products
 * through the injected IAdmin store. A successful LoginInfo puts the admin's name in
 * Session["aname"]. Each action that calls a write method on the store first checks that key and
 * sends the visitor to Login when it is absent. The Helper actions pass the current user or
 * product list to their views, and the id-taking actions then work on a single record.
 */
using System;
using System.Web;
using System.Web.Mvc;
using EAD_PROJECT_MVC.Models;

namespace EAD_PROJECT_MVC.Controllers
{
    public class AdminController : Controller
    {
        private IAdmin ia;
        public AdminController(IAdmin i)
        {
            this.ia = i;
        }


        public ActionResult Index()
        {
            return View();
        }

        public ViewResult Login()
        {
            return View();
        }

        public ViewResult AfterLogin()
        {
            return View();
        }

        public ActionResult Logout()
        {
            Session["aname"] = null;
            return RedirectToAction("index","Admin");
        }

        public ViewResult WrongLogin()
        {
            return View();
        }

        [HttpPost]
        public ActionResult LoginInfo()
        {
            AdminUser au = new AdminUser();
            au.Name = Request["Name"];
            au.Password = Request["Password"];
            // Returns the one admin row whose name and password match exactly, or null. The
            // AdminUser built here is never model-validated, so its annotations do not apply to
            // this login.
            AdminUser a = ia.Login(au);

            if (a == null)
            {
                Session["aname"] = null;
                return RedirectToAction("WrongLogin");
            }
            Session["aname"] = a.Name;
            return RedirectToAction("AfterLogin", "Admin");
        }

        public ViewResult Welcome()
        {
            return View();
        }
        public ActionResult GetListOfUsers()
        {
            return View(ia.GetListOfUsers());
        }

        public ActionResult GetListOfProduct()
        {
            return View(ia.ListOfProducts());
        }

        public ActionResult UpdateUserHelper()
        {
            return View(ia.GetListOfUsers());
        }

        
        public ActionResult UpdateUser(int id)
        {
            // An unknown id yields a 404 rather than an empty edit form.
            User u = ia.FindUserById(id);
            if (u == null)
            {
                return HttpNotFound();
            }
            return View(u);
        }

        [HttpPost]
        public ActionResult UpdateUserConform(int id, User user)
        {
            if (Session["aname"] == null) return RedirectToAction("Login");
            // The id comes from the route and user from the posted form; only Password, Name and
            // Email are copied onto the stored record.
            ia.UpdateUser(id, user);
            return RedirectToAction("GetListOfUsers");
        }

        public ActionResult DeleteUser(int id)
        {
            if (Session["aname"] == null) return RedirectToAction("Login");
            // The user is fetched through the same IAdmin instance that removes it, so the entity
            // is tracked by the context that deletes it.
            User user = ia.FindUserById(id);
            ia.DeleteUser(user);
            return RedirectToAction("GetListOfUsers");
        }

        public ActionResult DeleteUserHelper()
        {
            return View(ia.GetListOfUsers());
        }

        public ActionResult AddUser(User u)
        {
            return View();
        }

        /// <summary>
        /// The User is bound from the request values and passed straight to the store.
        /// </summary>
        public ActionResult AddtionOfUser(User u)
        {
            if (Session["aname"] == null) return RedirectToAction("Login");
            ia.AddUser(u);
            return RedirectToAction("GetListOfUsers");
        }

        public ActionResult DeleteProductHelper()
        {
            return View(ia.ListOfProducts());
        }

        public ActionResult DeleteProducts(int id)
        {
            if (Session["aname"] == null) return RedirectToAction("Login");
            // The product is found and removed through one IAdmin instance, for the same tracking
            // reason as in DeleteUser.
            Product p = ia.FindProductById(id);

            ia.DeleteProducts(p);
            return RedirectToAction("GetListOfProduct");
        }

        public ActionResult AddProduct(Product p)
        {
            return View();
        }

        public ActionResult AdditionOfProducts(Product p)
        {
            if (Session["aname"] == null) return RedirectToAction("Login");
            ia.AddProduct(p);
            return RedirectToAction("GetListOfProduct");
        }

        public ActionResult UpdateProduct(int id)
        {

            Product p = ia.FindProductById(id);
            if (p == null)
            {
                return HttpNotFound();
            }
            return View(p);
        }

        [HttpPost]
        public ActionResult UpdateProductConform(int id, Product p)
        {
            if (Session["aname"] == null) return RedirectToAction("Login");
            // CAdmin.UpdateProduct copies every field except the key from p onto the stored
            // product.
            ia.UpdateProduct(id, p);
            return RedirectToAction("GetListOfProduct");
        }
        public ActionResult UpdateProductHelper()
        {
            return View(ia.ListOfProducts());
        }
    }
}
