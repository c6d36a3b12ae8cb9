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
            User U1 = new User();
            U1 = db.Users.SingleOrDefault(x => x.Name.Equals(u.Name) && x.Password.Equals(u.Password));
            
            return U1;

        }
        public void AddUser(User u)
        {
            db.Users.Add(u);

            db.SaveChanges();
            db.Dispose();
        }
        public List<User> AllUsers()
        {
            List<User> u = db.Users.ToList();
            return u;
        }
        
    }
}
