/*
 * Pet entity for the Pets set, with validation attributes for forms. PID is the key Find uses, and
 * Date orders the listings. price drives order totals and the price search, and Quantity drops
 * when an order is placed. Imgae and iconImage reach the search page as Image and Icon.
 */
namespace EAD_PROJECT_MVC.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class Pet
    {
        public Pet()
        {
            // Starts Orders as an empty set, so a newly constructed pet has a non-null collection.
            this.Orders = new HashSet<Order>();
        }
    
        public int PID { get; set; }
        [Display(Name = "Name")]
        [Required(ErrorMessage = "Name is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        public string Name { get; set; }
        [Required(ErrorMessage = "Type is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        [Display(Name = "Type")]
        public string Type { get; set; }
        [Display(Name = "Name")]
        [Required(ErrorMessage = "Description is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        public string Desciption { get; set; }
        [Display(Name = "Name")]
        [Required(ErrorMessage = "Catagory is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        public string Catagory { get; set; }
        [Display(Name = "Name")]

        [Required(ErrorMessage = "Image is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        public string Imgae { get; set; }
        [Display(Name = "Name")]
        [Required(ErrorMessage = "IconImage is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        public string iconImage { get; set; }
        /// <summary>
        /// On a nullable int, Required makes a missing value fail validation. AllowEmptyStrings has
        /// an effect only on string properties.
        /// </summary>
        [Display(Name = "Name")]
        [Required(ErrorMessage = "Price is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        public Nullable<int> price { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        [Required(ErrorMessage = "Quantity is incorrect, please enter again correctly", AllowEmptyStrings = false)]
        [Display(Name = "Name")]
        public Nullable<int> Quantity { get; set; }
    
        public virtual ICollection<Order> Orders { get; set; }
    }
}
