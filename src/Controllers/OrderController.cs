/*
 * Turns a posted order form into an Order for one pet, saves it and lowers that pet's stock, using
 * IOrderActions in ioa. It needs Session["id"] from a prior login. Its own LoginInfo returns the
 * user to the Pet action named in Session["url"].
 */
using EAD_PROJECT_MVC.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace EAD_PROJECT_MVC.Controllers
{
    public class OrderController : Controller
    {
        private IOrderActions ioa;

        public OrderController(IOrderActions order)
        {
            ioa = order;
        }
        public ViewResult WrongLogin()
        {
            return View();
        }
        [HttpPost]
        public ActionResult OrderInfo(int id)
        {
            string mobile = Request["Mobile"];
            string visaCard = Request["VisaCard"];
            string address = Request["Address"];
            // Int32.Parse throws if the picker field is missing or is not a whole number.
            int quantity = Int32.Parse(Request["picker"]);
            Pet pet = ioa.findPetById(id);
            // Price is unit price times quantity, so 250 with a quantity of 3 gives 750. The cast
            // needs the pet to have a price.
            Order order = new Order()
            {
                Address = address,
                CardNo = visaCard,
                Mobile = mobile,
                Quantity = quantity,
                Price = (int)pet.price * quantity,
                OrderDate = DateTime.Now,
                PID = id,
                UID = (int)Session["id"]
            };
            ioa.addOrder(order);
            // The stock drops after the order is added, so 10 in stock with 3 ordered leaves 7.
            // saveChanges persists the new value.
            pet.Quantity = pet.Quantity - quantity;
            ioa.saveChanges();
            return RedirectToAction("Confirmation");
        }//eoa

        public ViewResult Confirmation()
        {
            return View();
        }
        public ViewResult Login()
        {
            return View();
        }
        [HttpPost]
        public ActionResult LoginInfo()
        {
            string name = Request["Name"];
            string password = Request["Password"];

            User us = ioa.findUser(name, password);
            if (us == null)
            {
                Session["name"] = null;
                return RedirectToAction("WrongLogin");
            }
            Session["name"] = us.Name;
            Session["id"] = us.UID;
            us.LastLoginDate = DateTime.Now;
            ioa.saveChanges();
            // PetController.wrongdetails sets this value, for example "Details/5" for pet 5, and
            // it is used here as the action name.
            string s = (string)Session["url"];
            return RedirectToAction(s, "Pet");
        }
        //eof
    }
}
