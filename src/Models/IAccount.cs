/*
 * Declares account operations: logging in with a User, adding a user and listing every user.
 */
using System.Collections.Generic;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface IAccount
    {
        User Login(User u);
        void AddUser(User u);
        List<User> AllUsers();
    }
}
