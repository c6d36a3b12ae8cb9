/*
 * Contract used by SearchController: pets by exact name, by type and category, or by an integer
 * price range.
 */
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface ISearchActions
    {
        Pet[] getPetByName(string name);
        Pet[] findPetsByTypeandCatagory(string type, string catagory);
        Pet[] findPetByPrice(int min, int max);

    }
}
