/*
 * Entity Framework context exposing the Orders, Pets and Users sets that the repositories query.
 */
namespace EAD_PROJECT_MVC.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class MyDbLink : DbContext
    {
        /// <summary>
        /// Uses the connection string named MyDbLink from configuration.
        /// </summary>
        public MyDbLink()
            : base("name=MyDbLink")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throws so that the model comes from the connection string's mapping rather than from
            // Code First.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Order> Orders { get; set; }
        public DbSet<Pet> Pets { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
