using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    /// <summary>
    /// Each instance holds one context for its whole life, and the three search methods dispose it,
    /// so only one search can run per instance and no query may follow it.
    /// </summary>
    public class CProduct : IProduct
    {
        private DBE pdb = new DBE();
        public List<Product> DellObject()
        {
            // Loads every product into memory and filters there, unlike the other brand methods,
            // which filter in the database.
            var pr = pdb.Products.ToList();
            List<Product> prs = new List<Product>();
            foreach (var p in pr) {
                // Matches only a value padded with six trailing spaces, as a fixed-width column
                // would store it; a plain "Dell" row is not returned.
                if (p.Catagory == "Dell      ") {
                    prs.Add(p);
                }
            }
            return prs;
        }
        public List<Product> Ainol()
        {
            // Unlike DellObject, every other brand method returns only products whose Type is
            // "Tab".
            var pr = pdb.Products.Where(Product=> Product.Catagory.Equals("Ainol") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> HP()
        {
            var pr = pdb.Products.Where(Product => Product.Catagory.Equals("HP") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> Dany()
        {
            var pr = pdb.Products.Where(Product =>Product.Catagory.Equals("Dany")&& Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> Hero()
        {
            var pr = pdb.Products.Where(Product => Product.Catagory.Equals("hero")&& Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> IBall()
        {
            var pr = pdb.Products.Where(Product =>Product.Catagory.Equals("IBall") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> Micromax()
        {
            var pr = pdb.Products.Where(Product => Product.Catagory.Equals("Micromax") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> Sumsung()
        {
            var pr = pdb.Products.Where(Product =>Product.Catagory.Equals("Sumsung") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> DataWind()
        {
            var pr = pdb.Products.Where(Product =>Product.Catagory.Equals("DataWind") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public List<Product> Apple()
        {
            var pr = pdb.Products.Where(Product =>Product.Catagory.Equals("Apple") && Product.Type.Equals("Tab"));
            return pr.ToList();
        }
        public Product[] getProductByName(string name)
        {
            var pr = pdb.Products.Where(x => x.Name.Equals(name)).ToArray();
            // The result is materialised by ToArray before the context is disposed, so the
            // returned array stays usable.
            pdb.Dispose();
            return pr;
        }
        public Product[] findProductByTypeandCatagory(string type, string catagory)
        {
            var pr = pdb.Products.Where(x => x.Type.Equals(type) && x.Catagory.Equals(catagory)).ToArray();
            pdb.Dispose();
            return pr;
        }

        public Product[] findProductByPrice(int min, int max)
        {
            // Both bounds are inclusive: min 100 and max 200 return prices 100 and 200 too. If min
            // is above max, the result is empty.
            var pr = pdb.Products.Where(x =>x.price>=min && x.price<=max).ToArray();
            pdb.Dispose();
            return pr;
        }
    }
}
