/*
 * Contract used by OrderController for pet lookup, credential lookup, adding orders and saving
 * pending changes.
 */
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface IOrderActions
    {
        Pet findPetById(int id);
        User findUser(string name, string password);
        void addOrder(Order order);
        void saveChanges();

    }
}
