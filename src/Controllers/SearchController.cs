/*
 * Searches pets by exact name from a posted form. It also offers two JSON endpoints for the custom
 * search page, one by type and category and one by price range. Both endpoints reduce each pet to
 * PID, Name, Price, Icon and Image.
 */
using EAD_PROJECT_MVC.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace EAD_PROJECT_MVC.Controllers
{
    public class SearchController : Controller
    {

        private ISearchActions isa;

        public SearchController(ISearchActions search)
        {
            isa = search;
        }
        [HttpPost]
        public ActionResult SearchItems()
        {
            // The search box value must equal a pet's Name exactly to match.
            string st = Request["search"];
            var pet = isa.getPetByName(st);

            return View(pet);
        }

        public ViewResult CustomSearch()
        {
            return View();
        }

        public JsonResult SearchByCatagoryAndName(string type, string catagory)
        {
            using (Models.MyDbLink mdb = new Models.MyDbLink())
            {
                Pet[] pet = isa.findPetsByTypeandCatagory(type, catagory);
                var data = from p in pet
                           select new { PID = p.PID, Name = p.Name, Price = p.price, Icon = p.iconImage, Image = p.Imgae };
                return Json(data, JsonRequestBehavior.AllowGet);

            }

        }
        public JsonResult SearchByPrice(string min, string max)
        {
            using (Models.MyDbLink mdb = new Models.MyDbLink())
            {
                // Both bounds must parse as integers or Int32.Parse throws. The bounds are
                // inclusive, so 100 to 300 includes pets priced 100 and 300.
                int minPrice = Int32.Parse(min);
                int maxPrice = Int32.Parse(max);
                Pet[] pet = isa.findPetByPrice(minPrice, maxPrice);
                var data = from p in pet
                           select new { PID = p.PID, Name = p.Name, Price = p.price, Icon = p.iconImage, Image = p.Imgae };
                return Json(data, JsonRequestBehavior.AllowGet);

            }

        }
    }
}
