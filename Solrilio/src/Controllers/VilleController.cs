/*
 * Lists, creates, edits and deletes Ville records over one entity context that lives as long as
 * the controller. Index passes the villes to the view as its model and a region list through
 * ViewData. The three POST actions bind form fields onto an entity with TryUpdateModel, save, and
 * redirect to Index. When binding fails, they instead redisplay the Index view with villes and
 * their regions loaded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Data.Objects;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using Solrilio.Models;

namespace Solrilio.Controllers
{
    public class VilleController : Controller
    {
        private solrilioEntities db = new solrilioEntities();

        //
        // GET: /Ville/

        public ViewResult Index()
        {
            ViewData["Regions"] = Regions();
            return View(db.Ville.ToList());
        }


        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Insert(int? RegionID)
        {
            // The region is loaded first: Ville.Region is required.
            var ville = new Ville { Region = db.Region.FirstOrDefault(o => o.ID == RegionID) };
            // TryUpdateModel copies matching form values onto the new Ville and returns false if
            // binding or validation fails, in which case nothing is added or saved.
            if (TryUpdateModel(ville))
            {
                db.Ville.AddObject(ville);
                db.SaveChanges();
                return RedirectToAction("Index", "Ville");
            }
            // Redisplays the Index view with the binding errors kept in ModelState and each
            // ville's Region loaded eagerly.
            return View("Index", db.Ville.Include("Region"));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Save(int id)
        {
            var ville = db.Ville.FirstOrDefault(o => o.ID == id);
            // An unknown id gives a 404 response instead of binding onto nothing.
            if (ville == null) return HttpNotFound();
            if (TryUpdateModel(ville))
            {
                // The ville was loaded through this context and is tracked, so SaveChanges writes
                // whatever TryUpdateModel changed on it.
                db.SaveChanges();
                return RedirectToAction("Index", "ville");
            }
            return View("Index", db.Ville.Include("Region"));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Delete(int id)
        {
            var ville = db.Ville.FirstOrDefault(o => o.ID == id);
            if (ville == null)
            {
                // Ville does not exist.  Just silently redirect away, since the user probably hit "refresh"
                // after deleting a Ville.
                return RedirectToAction("Index", "Ville");
            }
            // DeleteObject only marks the entity as deleted; the row is removed when SaveChanges
            // runs.
            db.DeleteObject(ville);
            db.SaveChanges();
            return RedirectToAction("Index", "Ville");
        }

        /// <summary>
        /// Builds ID and name pairs for region dropdowns, sorted by nom, with the name exposed
        /// under the property Nom.
        /// </summary>
        public IEnumerable Regions()
        {
            var regions = from o in db.Region
                          orderby o.nom
                          select new
                          {
                              o.ID,
                              Nom = o.nom
                          };
            // AsEnumerable keeps the query deferred, so it runs against the database only when the
            // caller enumerates it, which needs the context still open.
            return regions.AsEnumerable();
        }

        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}
