/*
 * Declares the queries CProduct implements: one list per brand, plus array lookups by name, by
 * type and category, and by an inclusive price range.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface IProduct
    {
        List<Product> DellObject();
        List<Product> Apple();
        List<Product> Ainol();
        List<Product> DataWind();
        List<Product> Dany();
        List<Product> HP();
        List<Product> IBall();
        List<Product> Micromax();
        List<Product> Sumsung();
        List<Product> Hero();
        Product[] getProductByName(String name);
        Product[] findProductByTypeandCatagory(String type,String catagory);
        Product[] findProductByPrice(int min,int max);
    }
}
