/*
 * Looks up, registers and saves users on one MyDbLink context in pdb.
 */
using System;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class UserRepository : IUserActions
    {
        MyDbLink pdb = new MyDbLink();
        public User findUser(string name, string password)
        {
            // The returned user stays tracked by pdb, so a LastLoginDate set by the caller is
            // written by saveUserChanges.
            return (from x in pdb.Users where x.Name.Equals(name) && x.Password.Equals(password) select x).SingleOrDefault();
        }
        public User findUserByName(string name)
        {
           // SingleOrDefault gives null for an unused name, which checkUserName reports as
           // available.
           User us = (from x in pdb.Users where x.Name.Equals(name) select x).SingleOrDefault();
            pdb.Dispose();
            return us;

        }
        public void addUser(User us)
        {
            pdb.Users.Add(us);
            pdb.SaveChanges();
            pdb.Dispose();

        }
        public void saveUserChanges()
        {
            pdb.SaveChanges();
            pdb.Dispose();
        }

    }
}
