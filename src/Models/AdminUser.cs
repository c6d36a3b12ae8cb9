using System.Web;
using System.ComponentModel.DataAnnotations;
namespace EAD_PROJECT_MVC.Models
{
    public class AdminUser
    {
        public int UID { get; set; }
        [Display(Name = "Name")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please Enter Admin Name")]
        public string Name { get; set; }

        [Display(Name = "Email")]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please Enter Email Address")]
        [RegularExpression(@".+@.+\..+", ErrorMessage = "Please Enter Correct Email Address")]
        public string Email { get; set; }

        /// <summary>
        /// Length must be between 8 and 50 characters. The empty string is rejected by Required.
        /// </summary>
        [Display(Name = "Password")]
        [DataType(DataType.Password)]
        [Required(AllowEmptyStrings = false, ErrorMessage = "Please Provide Password")]


        [StringLength(50, MinimumLength = 8, ErrorMessage = "Password must be 8 char long.")]
        public string Password { get; set; }
    }
}
