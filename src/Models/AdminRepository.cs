/*
 * Reads, updates, adds and removes pets on its own MyDbLink context in mdb, saving after each
 * change.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace EAD_PROJECT_MVC.Models
{
    public class AdminRepository : IAdminActions
    {
        MyDbLink mdb = new MyDbLink();
        public Pet findPetById(int id)
        {
            // Find looks up the primary key and gives null when no pet has that id.
            return mdb.Pets.Find(id);
        }
        public void updatePet(Pet pet)
        {
            // Loads the stored pet by PID and copies the edited fields onto it. Quantity and
            // Orders are not copied, so they keep their stored values.
            Pet p = mdb.Pets.Find(pet.PID);
            p.Name = pet.Name;
            p.Type = pet.Type;
            p.Catagory = pet.Catagory;
            p.Date = pet.Date;
            p.Desciption = pet.Desciption;
            p.iconImage = pet.iconImage;
            p.Imgae = pet.Imgae;
            p.price = pet.price;
            mdb.SaveChanges();
            mdb.Dispose();

        }
        public void addPet(Pet pet)
        {

            mdb.Pets.Add(pet);
            mdb.SaveChanges();
            mdb.Dispose();
        }
        public void removePet(Pet pet)
        {

            mdb.Pets.Remove(pet);
            mdb.SaveChanges();
            mdb.Dispose();
        }
    }
}
