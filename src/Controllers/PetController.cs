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
            var poodles = ipa.getPets("dog", "Poodles");
            return View(poodles);
        }

        public ViewResult Bulldogs()
        {
            var poodles = ipa.getPets("dog", "Bully");
            return View(poodles);
        }

        public ViewResult Dachshunds()
        {
            var poodles = ipa.getPets("dog", "Dachshunds");
            return View(poodles);
        }

        public ViewResult Beagles()
        {
            var poodles = ipa.getPets("dog", "Beagles");
            return View(poodles);
        }

        public ViewResult Boxers()
        {
            var poodles = ipa.getPets("dog", "Boxers");
            return View(poodles);

        }

        public ViewResult Bengal()
        {
            var poodles = ipa.getPets("cat", "Bengal");
            return View(poodles);
        }


        public ViewResult Birman()
        {
            var poodles = ipa.getPets("cat", "Birman");
            return View(poodles);
        }

        public ViewResult Bombay()
        {
            var poodles = ipa.getPets("cat", "Bombay");
            return View(poodles);
        }


        public ViewResult Burmese()
        {
            var poodles = ipa.getPets("cat", "Burmese");
            return View(poodles);
        }

        public ViewResult Lovebirds()
        {
            var poodles = ipa.getPets("parrot", "Lovebirds");
            return View(poodles);
        }


        public ViewResult Caiquess()
        {
            var poodles = ipa.getPets("parrot", "Caiquess");
            return View(poodles);
        }

        public ViewResult Parrotlets()
        {
            var poodles = ipa.getPets("parrot", "Parrotlets");
            return View(poodles);
        }

        public ViewResult Details(int id)
        {
            Pet pet = ipa.findPetById(id);
            return View(pet);
        }

        public ViewResult wrongdetails(int id)
        {
            Pet pet = ipa.findPetById(id);
            Session["url"] = "Details/" + id;
            return View(pet);
        }
    }
}
