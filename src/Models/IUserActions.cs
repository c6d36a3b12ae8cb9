/*
 * Contract used by LoginController: find users by credentials or by name, add a user and save
 * pending changes.
 */
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface IUserActions
    {
        User findUser(string name, string password);
        User findUserByName(string name);
        void addUser(User user);
        void saveUserChanges();
    }
}
