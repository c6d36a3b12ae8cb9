/*
 * Lists and looks up pets on a MyDbLink context in pdb, disposing it after each query.
 */
using System;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class PetRepository : IPetActions
    {
         MyDbLink pdb = new MyDbLink();
        public Pet[] getPets(string type, string catagory)
        {
            // Type and category must both match exactly, and results are sorted by Date with the
            // earliest first.
            Pet[] pet = (from x in pdb.Pets where x.Catagory.Equals(catagory) && x.Type.Equals(type) orderby x.Date select x).ToArray();
            pdb.Dispose();
            return pet;
        }
        public Pet findPetById(int id)
        {
            Pet pet = pdb.Pets.Find(id);
            pdb.Dispose();
            return pet;
        }


    }
}
