/*
 * Declares admin operations: admin login, and listing, finding by id, updating, deleting and
 * adding users and products.
 */
namespace EAD_PROJECT_MVC.Models
{
    using System.Collections.Generic;
    
    public interface IAdmin
    {
        AdminUser Login(AdminUser u);
        List<User> GetListOfUsers();
        List<Product> ListOfProducts();
        User FindUserById(int id);
        Product FindProductById(int id);
        void UpdateUser(int id, User u);
        void UpdateProduct(int id, Product p);
        void DeleteUser(User u);
        void DeleteProducts(Product p);
        void AddProduct(Product p);
        void AddUser(User u);
    }
}
