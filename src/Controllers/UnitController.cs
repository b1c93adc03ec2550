/*
 * Provides list, create, edit and delete pages for unit records held through an Entity Framework
 * context. POST actions validate the posted model, reject a unit name already in use, save, and
 * redirect to the list, setting a TempData flag after create and edit. New IDs are computed in
 * code from the current maximum, and the shared context is disposed with the controller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Telvalia.Controllers
{
    public class UnitController : Controller
    {
        public dbContext db=new dbContext();
        private static readonly object UnitIDLock = new object();

        public ActionResult Index()
        {
            ViewData["PageTitle"] = "Unit List";
            List<UnitModel> data= db.UnitModels.ToList();
            return View(data);
        }


        public ActionResult Create()
        {
            ViewData["PageTitle"] = "New Unit";
            return View();
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create(UnitModel obj)
        {
            if (ModelState.IsValid)
            {
                bool IsDuplicate = db.UnitModels.Any(x => x.UnitName == obj.UnitName);
                if (IsDuplicate)
                {
                    ModelState.AddModelError("UnitName", "Duplicate Record Found");
                    return View();
                }

                           

                // The static lock serializes reading the maximum ID and inserting among requests
                // in this process, so two creates cannot take the same next ID.
                lock (UnitIDLock)
                {
                    // DefaultIfEmpty makes an empty table yield a single null, mapped to 0, so the
                    // first unit gets ID 1; with IDs 1, 2 and 5 the next is 6.
                    int UnitID = db.UnitModels.DefaultIfEmpty().Max(r => r == null ? 0 : r.UnitID);
                    obj.UnitID = UnitID + 1;
                    db.UnitModels.Add(obj);
                    db.SaveChanges();
                }
                TempData["Create"] = "Create Record";
                return RedirectToAction("Index");
            }
            return View();
        }





        public ActionResult Edit(int id)
        {
            ViewData["PageTitle"] = "Edit Unit";
            var data = db.UnitModels.Where(x => x.UnitID == id).FirstOrDefault();
            return View(data);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(UnitModel obj)
        {
            if (ModelState.IsValid)
            {
                // The stored row is loaded in a separate context, so marking the posted object as
                // modified on db does not clash with an already tracked entity of the same key.
                using (dbContext dbnew = new dbContext())
                {
                    UnitModel savedUnit = dbnew.UnitModels.Where(x => x.UnitID == obj.UnitID).SingleOrDefault();
                    if (savedUnit == null)
                    {
                        return HttpNotFound();
                    }

                    // The duplicate check runs only when the name changes, so saving a unit under
                    // its own name does not match itself.
                    if (savedUnit.UnitName != obj.UnitName)
                    {
                        bool IsDuplicate = dbnew.UnitModels.Any(x => x.UnitName == obj.UnitName);
                        if (IsDuplicate)
                        {
                            ModelState.AddModelError("UnitName", "Duplicate Record Found");
                            return View();
                        }

                        db.Entry(obj).State = EntityState.Modified;
                        db.SaveChanges();
                        TempData["Edit"] = "Edit Record";
                        return RedirectToAction("Index");
                    }
                    db.Entry(obj).State = EntityState.Modified;
                    db.SaveChanges();
                    TempData["Edit"] = "Edit Record";
                    return RedirectToAction("Index");
                }
            }
            return View();
        }


        public ActionResult Delete(int id)
        {
            ViewData["PageTitle"] = "Delete Unit";
            var data = db.UnitModels.Where(x => x.UnitID == id).FirstOrDefault();
            return View(data);
        }


        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Delete(int id,string confirm)
        {
            // Only the exact value Yes deletes; any other answer shows the view again. An ID with
            // no row removes nothing but still redirects.
            if (confirm == "Yes")
            {
                var data = db.UnitModels.Where(x => x.UnitID == id);
                db.UnitModels.RemoveRange(data);
                db.SaveChanges();
                
                return RedirectToAction("Index");
            }
            return View();
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
