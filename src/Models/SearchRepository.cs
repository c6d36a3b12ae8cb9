/*
 * Runs three pet queries on a MyDbLink context in pdb. Each result is materialized with ToArray
 * before the context is disposed, so the query has already run.
 */
using System;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class SearchRepository:ISearchActions
    {
        MyDbLink pdb = new MyDbLink();
        public Pet[] getPetByName(string name)
        {
            Pet[] pet = (from x in pdb.Pets where x.Name.Equals(name) select x).ToArray();
            pdb.Dispose();
            return pet;
        }
        public Pet[] findPetsByTypeandCatagory(string type, string catagory)
        {
            Pet[] pet = (from x in pdb.Pets where x.Type.Equals(type) && x.Catagory.Equals(catagory) select x).ToArray();
            pdb.Dispose();
            return pet;
        }
        public Pet[] findPetByPrice(int min, int max)
        {
            // Both ends of the range are inclusive. Pets with no price fail both comparisons and
            // are left out.
            Pet[] pet = (from x in pdb.Pets where (x.price >= min && x.price <= max) select x).ToArray();
            pdb.Dispose();
            return pet;
        }
    }
}
