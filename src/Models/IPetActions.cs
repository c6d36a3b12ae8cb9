/*
 * Contract used by PetController: pets of one type and category, or one pet by id.
 */
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface IPetActions
    {
        Pet[] getPets(string type, string catagory);
        Pet findPetById(int id);
    }
}
