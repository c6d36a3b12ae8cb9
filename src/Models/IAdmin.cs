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
        /// <summary>
        /// The int names the record to overwrite with the values from the given object.
        /// </summary>
        void UpdateUser(int i, User u);
        void UpdateProduct(int i, Product p);
        void DeleteUser(User u);
        void DeleteProducts(Product u);
        void AddProduct(Product p);
        void AddUser(User u);
    }
}
