/*
 * Stores user accounts in a DBE context held per instance: Login finds a user by exact name and
 * password, AddUser inserts and saves, and AllUsers lists every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class CAccount : IAccount
    {
        DBE db = new DBE();
        public User Login(User u)
        {
            return db.Users.SingleOrDefault(x => x.Name.Equals(u.Name) && x.Password.Equals(u.Password));

        }
        public void AddUser(User u)
        {
            db.Users.Add(u);

            db.SaveChanges();
            db.Dispose();
        }
        public List<User> AllUsers()
        {
            return db.Users.ToList();
        }
        
    }
}
