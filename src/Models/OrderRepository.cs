/*
 * Places orders on one MyDbLink context in pdb. A pet or user fetched here stays tracked, so
 * saveChanges persists edits made to it.
 */
using System;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class OrderRepository : IOrderActions
    {
        MyDbLink pdb = new MyDbLink();
        public Pet findPetById(int id)
        {
            return pdb.Pets.Find(id);

        }
        public void addOrder(Order order)
        {
            pdb.Orders.Add(order);
            pdb.SaveChanges();
        }
        public void saveChanges()
        {
            pdb.SaveChanges();
            pdb.Dispose();
        }
        public User findUser(string name, string password)
        {
            // SingleOrDefault gives null when nothing matches and throws if more than one user
            // shares that name and password.
            return (from x in pdb.Users where x.Name.Equals(name) && x.Password.Equals(password) select x).SingleOrDefault();
        }
    }
}
