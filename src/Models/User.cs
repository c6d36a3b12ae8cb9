/*
 * Defines a registered user, with validation for name, email and password, login and join dates,
 * and the user's orders.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace EAD_PROJECT_MVC.Models
{
    // registration and logins users DBE
    public partial class User
    {
        public User()
        {
            // Starts Orders as an empty set, so a newly built user has a collection that is not
            // null.
            this.Orders = new HashSet<Order>();
        }
        public int UID { get; set; }
        [Display(Name="Name")]
        [Required(ErrorMessage = "Please Enter  Name", AllowEmptyStrings = false)]
        public string Name { get; set; }
        [Display(Name = "Email")]
        [RegularExpression(@".+@.+\..+", ErrorMessage = "Please Enter Correct Email Address")]
        [Required(ErrorMessage = "Please Enter Email Address", AllowEmptyStrings = false)]
        public string Email { get; set; }
        /// <summary>
        /// The password must be 8 to 50 characters long.
        /// </summary>
        [DataType(DataType.Password)]
        [StringLength(50, MinimumLength = 8, ErrorMessage = "Password must be 8 char long.")]
        [Required(ErrorMessage = "Please provide Password", AllowEmptyStrings = false)]
        [Display(Name="Password")]
        public string Password { get; set; }
        public int ConformPassword { get; set; }
        public System.DateTime LastLoginDate { get; set; }
        public System.DateTime JoinDate { get; set; }

        public virtual ICollection<Order> Orders { get; set; }
    }
}
