/*
 * Admin-side data access over one DBE context per instance: it authenticates admins and lists,
 * finds, adds, updates and deletes users and products. Entities returned by FindUserById and
 * FindProductById stay tracked by this context, which is what lets DeleteUser and DeleteProducts
 * remove them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
namespace EAD_PROJECT_MVC.Models
{
    public class CAdmin : IAdmin
    {
        DBE db = new DBE();
        public AdminUser Login(AdminUser u)
        {
            // SingleOrDefault returns null when no admin matches and throws when more than one
            // does.
            return db.AdminUsers.SingleOrDefault(x => x.Name.Equals(u.Name) && x.Password.Equals(u.Password));

        }

        public List<User> GetListOfUsers()
        {
            return db.Users.ToList();
        }

        public List<Product> ListOfProducts()
        {
            return db.Products.ToList();
        }

       
        public User FindUserById(int id)
        {
            return db.Users.Find(id);
        }
        public void UpdateProduct(int id, Product p)
        {
            // Find returns a tracked entity, so assigning its properties and calling SaveChanges
            // updates that row; the key is never copied from p.
            Product up = db.Products.Find(id);
            up.Catagory = p.Catagory;
            up.Desciption = p.Desciption;
            up.iconImage = p.iconImage;
            up.Imgae = p.Imgae;
            up.Name = p.Name;
            up.price = p.price;
            up.Type = p.Type;

            db.SaveChanges();
            db.Dispose();
        }
        public void UpdateUser(int id, User ne)
        {
            User us = db.Users.Find(id);

            // The stored password is replaced by whatever the form posted.
            us.Password = ne.Password;
            us.Name = ne.Name;
            us.Email = ne.Email;

            db.SaveChanges();
            db.Dispose();
        }

        public void DeleteUser(User u)
        {
            db.Users.Remove(u);
            db.SaveChanges();
        }

        public void AddUser(User u)
        {
            db.Users.Add(u);

            db.SaveChanges();
            db.Dispose();
        }

        public Product FindProductById(int id)
        {
            return db.Products.Find(id);
        }

        public void DeleteProducts(Product p)
        {
            db.Products.Remove(p);
            db.SaveChanges();
            db.Dispose();
        }

        public void AddProduct(Product p)
        {
            db.Products.Add(p);
            db.SaveChanges();
            db.Dispose();
        }

    }
}
