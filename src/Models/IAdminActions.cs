/*
 * Contract for pet administration: look up one pet by id, then update, add or remove pets.
 */
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
   public interface IAdminActions
    {
        Pet findPetById(int id);
         void updatePet(Pet pet);
         void addPet(Pet pet);
         void removePet(Pet pet);

    }
}
