/*
 * Holds one order linking a product (PID) to a user (UID), with quantity, price, date and the
 * buyer's card, mobile and address, which the attributes validate.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace EAD_PROJECT_MVC.Models
{
    public partial class Order
    {
        public int OID { get; set; }
        public int PID { get; set; }
        public int UID { get; set; }
        public int Quantity { get; set; }
        [Required(ErrorMessage = "Please Enter  Price", AllowEmptyStrings = false)]
        public int Price { get; set; }
        public System.DateTime OrderDate { get; set; }
        /// <summary>
        /// Minimum and maximum length are both 16, so the card number must be exactly 16
        /// characters; 15 or 17 fail.
        /// </summary>
        [Required(ErrorMessage = "Please Enter Card Number ", AllowEmptyStrings = false)]
        [StringLength(16, MinimumLength = 16, ErrorMessage = "Card must have 16 Digit")]
        public string CardNo { get; set; }
        /// <summary>
        /// Exactly 12 characters, for example 923001234567.
        /// </summary>
        [StringLength(12, MinimumLength = 12, ErrorMessage = "Mobile must have 12 Digit Lik2 923001234567")]
        [Required(ErrorMessage = "Please Enter Mobile Number", AllowEmptyStrings = false)]
        public string Mobile { get; set; }
        [Required(ErrorMessage = "Please Enter Address ", AllowEmptyStrings = false)]
        public string Address { get; set; }

        public virtual Product Product { get; set; }
        public virtual User User { get; set; }
    }
}
