/*
 * Serves one listing page per breed and the pet detail pages through IPetActions in ipa. Each
 * listing action passes a fixed type and category pair to getPets and gives the view the matching
 * array. The detail actions give the view one pet from findPetById.
 */
using EAD_PROJECT_MVC.Models;
using System.Web;
using System.Web.Mvc;
namespace EAD_PROJECT_MVC.Controllers
{
    public class PetController : Controller
    {
        private IPetActions ipa;

        public PetController(IPetActions pet)
        {
            ipa = pet;
        }
        public ViewResult Poodles()
        {
            return View(ipa.getPets("dog", "Poodles"));
        }

        public ViewResult Bulldogs()
        {
            // The category passed here is "Bully", which differs from the action name.
            return View(ipa.getPets("dog", "Bully"));
        }

        public ViewResult Dachshunds()
        {
            return View(ipa.getPets("dog", "Dachshunds"));
        }

        public ViewResult Beagles()
        {
            return View(ipa.getPets("dog", "Beagles"));
        }

        public ViewResult Boxers()
        {
            return View(ipa.getPets("dog", "Boxers"));

        }

        public ViewResult Bengal()
        {
            return View(ipa.getPets("cat", "Bengal"));
        }


        public ViewResult Birman()
        {
            return View(ipa.getPets("cat", "Birman"));
        }

        public ViewResult Bombay()
        {
            return View(ipa.getPets("cat", "Bombay"));
        }


        public ViewResult Burmese()
        {
            return View(ipa.getPets("cat", "Burmese"));
        }

        public ViewResult Lovebirds()
        {
            return View(ipa.getPets("parrot", "Lovebirds"));
        }


        public ViewResult Caiquess()
        {
            return View(ipa.getPets("parrot", "Caiquess"));
        }

        public ViewResult Parrotlets()
        {
            return View(ipa.getPets("parrot", "Parrotlets"));
        }

        public ViewResult Details(int id)
        {
            // For an id that matches no pet, the view receives whatever findPetById returns.
            Pet pet = ipa.findPetById(id);
            return View(pet);
        }

        public ViewResult wrongdetails(int id)
        {
            Pet pet = ipa.findPetById(id);
            // Records the page as "Details/" plus the id, for example "Details/7", so that
            // OrderController.LoginInfo can come back here after a login.
            Session["url"] = "Details/" + id;
            return View(pet);
        }
    }
}
