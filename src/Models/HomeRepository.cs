/*
 * Returns every pet whose Type equals the argument, sorted by Date with the earliest first.
 */
using System;
using System.Linq;
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public class HomeRepository : IHomeAction
    {
        MyDbLink pdb = new MyDbLink();
        public Pet[] findPetByType(string type)
        {
            return (from x in pdb.Pets where x.Type.Equals(type) orderby x.Date select x).ToArray();
        }
    }
}
