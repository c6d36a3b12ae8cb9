namespace EAD_PROJECT_MVC.Models
{
    using System;

    // the tablets of the shop, DBE
    public class Product
    {
        public int PID { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Catagory { get; set; }
        /// <summary>
        /// Holds the stock count as text: ProductController.detail lowers it by each order's quantity.
        /// </summary>
        public string Desciption { get; set; }
        public string Imgae { get; set; }
        public string iconImage { get; set; }
        public Nullable<int> price { get; set; }
    }
}
