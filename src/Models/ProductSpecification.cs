/*
 * Holds text specification fields for one product, keyed by PID and UID, with a navigation
 * property back to that Product.
 */
using System;

namespace EAD_PROJECT_MVC.Models
{
    public partial class ProductSpecification
    {
        public int UID { get; set; }
        public int PID { get; set; }
        public string Processor { get; set; }
        public string Display { get; set; }
        public string OS { get; set; }
        public string Feature { get; set; }
        public string Connectivity { get; set; }
        public string Memory { get; set; }
        public string Camera { get; set; }
        public string Battery { get; set; }
    
        public virtual Product Product { get; set; }
    }
}
