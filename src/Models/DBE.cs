/*
 * Entity Framework context that opens the connection string named DBE and exposes the Users,
 * Products, AdminUsers and Orders tables as sets the controllers query and save through.
 */
namespace EAD_PROJECT_MVC.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class DBE : DbContext
    {
        public DBE()
            : base("name=DBE")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Building the model from these classes is refused, so the named connection string
            // must supply the mapping metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<User> Users { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<AdminUser> AdminUsers { get; set; }
        public DbSet<Order> Orders { get; set; }
    }
}
