/*
 * Shows product listings by brand, product details, search results and order placement. Listings
 * and searches go through the injected IProduct, while details and detail read a DBE context
 * directly. Detail also lowers the product's stock and saves the order in the same step. The two
 * JSON searches return a trimmed projection of each product.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;
using EAD_PROJECT_MVC.Models;
namespace EAD_PROJECT_MVC.Controllers
{
    public class ProductController : Controller
    {
        /// <summary>
        /// Only details reads through this context; detail opens its own.
        /// </summary>
        DBE pdb = new DBE();

        private IProduct ia;
        public ProductController(IProduct i)
        {
            this.ia = i;
        }
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// Each brand action passes the list from its matching IProduct method to the view named
        /// after the action.
        /// </summary>
        public ViewResult Dell()
        {
            return View(ia.DellObject());
        }
        public ViewResult HP()
        {
            return View(ia.HP());
        }

        public ViewResult DataWind()
        {
            return View(ia.DataWind());
        }
        public ViewResult Apple()
        {
            return View(ia.Apple());
        }
        public ViewResult Sumsung()
        {
            return View(ia.Sumsung());
        }
        public ViewResult IBall()
        {
            return View(ia.IBall());
        }
        public ViewResult Ainol()
        {
            return View(ia.Ainol());
        }
        public ViewResult Hero()
        {
            return View(ia.Hero());
        }
        public ViewResult Micromax()
        {
            return View(ia.Micromax());
        }
        public ViewResult Dany()
        {
            return View(ia.Dany());
        }

        


       

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult detail(int id)
        {
            String Mobile = Request["Mobile"];
            String CardNo= Request["VisaCard"];
            String Address= Request["Address"];
            // Parsing throws when picker is missing or is not a whole number.
            int quantity= int.Parse(Request["picker"]);

            DBE db = new DBE();
            Product p = db.Products.Find(id);

            Order order = new Order();
            order.Address = Address;
            order.CardNo = CardNo;
            order.Mobile = Mobile;
            order.Quantity = quantity;
            // The total is unit price times quantity, for example 250 × 3 = 750; .Value throws if
            // the product has no price.
            order.Price = p.price.Value * order.Quantity;
            order.OrderDate = DateTime.Now;
            order.PID = id;
            // This needs a logged-in user: AccountController.LoginInfo stores the UID in
            // Session["id"], and unboxing a missing value throws.
            order.UID = (int)Session["id"];

            // Lets the view redisplay the product when the order is not saved.
            ViewBag.product=p;
            // Desciption holds the stock count as text, so "10" minus 3 gives "7". Because db
            // tracks p, the SaveChanges below stores this change together with the order.
            int q = int.Parse(p.Desciption) - quantity;
            p.Desciption = q+""; 
                        
            if (ModelState.IsValid)
            {
                db.Orders.Add(order);
                db.SaveChanges();
                return RedirectToAction("Confirmation");
                
            }
            return View();
        }

        public ViewResult details(int id)
        {
            Product p = pdb.Products.Find(id);
            return View(p);
        }



        public ViewResult Confirmation()
        {
            return View();
        }


        public ViewResult R()
        {
            return View();
        }

       
        [HttpPost]
        public ActionResult SearchItems()
        {
            string search = Request["search"];
            Product[] products = ia.getProductByName(search);
            return View(products);
        }

       

        public ViewResult CustomSearch()
        {
            return View();
        }

        public JsonResult SearchByCatagoryAndName(string type, string catagory)
        {
            using (DBE db = new DBE())
            {
                Product[] products = ia.findProductByTypeandCatagory(type, catagory);
                // Projects each product to a flat object whose Icon and Image keys carry iconImage
                // and Imgae, keeping other product fields out of the JSON.
                var list = products.Select(p => new {
                    PID = p.PID,
                    Name = p.Name,
                    price = p.price,
                    Icon = p.iconImage,
                    Image=p.Imgae
                });

                // AllowGet lets this action answer GET requests, which MVC otherwise refuses for
                // JSON results.
                return Json(list, JsonRequestBehavior.AllowGet);

            }
        }

        public JsonResult SearchByPrice(string min, string max)
        {
            using (DBE db = new DBE())
            {
                // Both bounds must be integer text; Int32.Parse throws on null or on input such as
                // "12.5".
                int low =Int32.Parse(min);
                int high = Int32.Parse(max);
                Product[] products = ia.findProductByPrice(low, high);
                var list = products.Select(p => new {
                    PID = p.PID,
                    Name = p.Name,
                    price = p.price,
                    Icon = p.iconImage,
                    Image=p.Imgae
                });
                return Json(list, JsonRequestBehavior.AllowGet);
            }
        }
    }
}
