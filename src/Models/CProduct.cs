/*
 * Provides product lists by querying the Products set of one DBE instance that each CProduct
 * creates and keeps. Each brand method filters on one category value, and all but DellObject also
 * require the type "Tab". The three lookup methods filter by name, by type and category, or by
 * price, and they dispose the DBE instance before returning. After one of them runs, that CProduct
 * cannot query again, so a new CProduct is needed for each lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class CProduct : IProduct
    {
        /// <summary>
        /// Shared by every method; the brand methods never dispose it.
        /// </summary>
        private DBE pdb = new DBE();
        public List<Product> DellObject()
        {
            // Loads every product into memory and filters in the loop, while the other brand
            // methods filter inside the query.
            var pr = pdb.Products.ToList();
            List<Product> prs = new List<Product>();
            foreach (var p in pr) {
                // Matches only "Dell" followed by six spaces, and Type is not checked, so Dell
                // products of any type are returned.
                if (p.Catagory == "Dell      ") {
                    prs.Add(p);
                }
            }
            return prs;
        }
        public List<Product> Ainol()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("Ainol") && x.Type.Equals("Tab")).ToList();
        }
        public List<Product> HP()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("HP") && x.Type.Equals("Tab")).ToList();
        }
        public List<Product> Dany()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("Dany")&& x.Type.Equals("Tab")).ToList();
        }
        public List<Product> Hero()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("hero")&& x.Type.Equals("Tab")).ToList();
        }
        public List<Product> IBall()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("IBall") && x.Type.Equals("Tab")).ToList();
        }
        public List<Product> Micromax()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("Micromax") && x.Type.Equals("Tab")).ToList();
        }
        public List<Product> Sumsung()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("Sumsung") && x.Type.Equals("Tab")).ToList();
        }
        public List<Product> DataWind()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("DataWind") && x.Type.Equals("Tab")).ToList();
        }
        public List<Product> Apple()
        {
            return pdb.Products.Where(x => x.Catagory.Equals("Apple") && x.Type.Equals("Tab")).ToList();
        }
        public Product[] getProductByName(string name)
        {
            var pr = pdb.Products.Where(x => x.Name.Equals(name)).ToArray();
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
            // Both bounds are inclusive, so min 100 and max 200 returns prices 100 and 200; a min
            // above the max returns an empty array.
            var pr = pdb.Products.Where(x =>x.price>=min && x.price<=max).ToArray();
            pdb.Dispose();
            return pr;
        }
    }
}
