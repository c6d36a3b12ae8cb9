/*
 * Contract for fetching all pets of one type as an array.
 */
using System.Web;

namespace EAD_PROJECT_MVC.Models
{
    public interface IHomeAction
    {
        Pet[] findPetByType(string type);
    }
}
