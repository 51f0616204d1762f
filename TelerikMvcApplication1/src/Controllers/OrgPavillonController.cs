/*
 * Manages the pavilion records of an organisation through an ASP.NET MVC controller that uses one
 * Entity Framework context. The full-page actions (Index, Insert, Save, Delete) redirect to Index
 * with no orgid. The underscore-prefixed actions take an orgid, render partial views or sub-views,
 * and redirect to _Index with that same orgid. Those underscore actions list only rows whose
 * inactif flag is false, and _Delete sets that flag instead of removing the row. The context lives
 * as long as the controller instance, is shared by every action, and is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TelerikMvcApplication1.Models;
using Telerik.Web.Mvc;

namespace TelerikMvcApplication1.Controllers
{
    public class OrgPavillonController : Controller
    {
        /// <summary>
        /// Every query and save in this controller goes through this one context, so entities
        /// loaded in an action, as in _Save, stay tracked until Dispose.
        /// </summary>
        solrilioEntities db = new solrilioEntities();

        /// <summary>
        /// Released together with db in Dispose.
        /// </summary>
        SolrilioSelectList sl = new SolrilioSelectList();

        //
        // GET: /OrgPavillon/

        public ActionResult Index(int?  orgid)
        {
            // Starts unfiltered, so inactive rows are included; it is narrowed only when orgid has
            // a value.
            var lstOrgpm = db.OrgPavillons.AsQueryable();

            // ViewBag.Org defaults to the organisation with ID 1 and is replaced below when orgid
            // is given.
            ViewBag.Org = db.Organisations.SingleOrDefault(o => o.ID == 1);

            if (orgid.HasValue)
            {
                lstOrgpm = lstOrgpm.Where(o => o.OrganisationID == orgid);
                Organisation org = db.Organisations.SingleOrDefault(o => o.ID == orgid);
                // An orgid with no matching organisation returns 404 instead of an empty list.
                if (org == null) return HttpNotFound();
                ViewBag.Titre = "Pavillons de " + org.nom;
                ViewBag.Org = org;
            }


            ViewBag.Title = "OrgPavillons.Index";

            // The query runs here, after the optional filter has been applied.
            return View(lstOrgpm.ToList());
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Insert(OrgPavillon pm) {
            // Removing these keys drops any validation errors for the related organisation and
            // address objects, so IsValid depends only on the remaining fields.
            ModelState.Remove("Organisation");
            ModelState.Remove("Adresse.Pays");
            ModelState.Remove("Adresse.Province");
            ModelState.Remove("Adresse.Region");
            ModelState.Remove("Adresse.Ville");
        
            if (ModelState.IsValid) {

                pm.Insert(db);

                return RedirectToAction("Index", "OrgPavillon");
            }
        
            // On invalid input, the posted item is placed first and followed by the organisation's
            // active pavilions, so Index re-renders it among the existing rows.
            var Liste = new List<OrgPavillon>();
        
            Liste.Add(pm);
        
            Liste.AddRange(db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == pm.OrganisationID).ToList());

            return View("Index", Liste);
            
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Save(OrgPavillon pm)
        {
            if (ModelState.IsValid)
            {
                // Attaching the posted object and marking it Modified writes all of its mapped
                // columns, not only the ones that changed.
                db.OrgPavillons.Attach(pm);
                db.ObjectStateManager.ChangeObjectState(pm, System.Data.EntityState.Modified);
                db.SaveChanges();

                return RedirectToAction("Index", "OrgPavillon");
            }

            return View("Index");
        }


        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Delete(int id)
        {
            var objOrgpm = db.OrgPavillons.FirstOrDefault(o=> o.ID == id);
            
            if (objOrgpm != null)
            {
                // Unlike _Delete, this goes through the entity's own Delete method rather than
                // setting inactif; an unknown id is ignored and the action still redirects.
                objOrgpm.Delete(db);
            }

            return RedirectToAction("Index", "OrgPavillon");

        }

        public ActionResult _List(int orgid){
            var lstOrgpm = db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid);
            var Sites = ModelViews.OrgPavillonList(lstOrgpm.ToList());
            ViewBag.OrgID = orgid;

            return PartialView("OrgPavillon/_List", Sites);
        }

        [GridAction]
        public ActionResult _AjaxData(int orgid)
        {
            var lstOrgpm = db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid);
            var Sites = ModelViews.OrgPavillonList(lstOrgpm.ToList());
            ViewBag.OrgID = orgid;
            // Wrapping the list in GridModel gives the Telerik grid's Ajax binding the shape it
            // reads.
            var grid = new GridModel<OrgPavillonModelView>() { Data = Sites };


            return PartialView("OrgPavillon/_List", grid);
        }

        public ActionResult _Index(int orgid)
        {
            ViewBag.Title = "OrgPavillons";
            var lstOrgpm = db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid);
            ViewBag.OrgID = orgid;
            return PartialView("OrgPavillon/_Index", lstOrgpm.ToList());
        }

        public ActionResult _Create(int orgid)
        {
            var Liste = new List<OrgPavillon>();
        
            // A blank OrgPavillon at the head of the list gives the _Create view an empty row to
            // fill in.
            Liste.Add(new OrgPavillon());
        
            Liste.AddRange(db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid).ToList());
        
            ViewBag.Title = "OrgPavillons";

            ViewBag.OrgID = orgid;

            return View("OrgPavillon/_Create", Liste);

        }

        public ActionResult _Edit(int id, int orgid)
        {

            var lstOrgpm = db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid);

            // id reaches the view only through SelectedID; the model is every active pavilion of
            // orgid.
            ViewBag.SelectedID = id;
            ViewBag.Title = "OrgPavillons";
            ViewBag.OrgID = orgid;

            return View("OrgPavillon/_Edit", lstOrgpm.ToList());
            

        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _Insert(OrgPavillon pm, int orgid)
        {
        
            var objOrgpm = new OrgPavillon();
        
            // Only nom and nb_employes are bound onto a fresh object, and OrganisationID comes
            // from the orgid parameter, so posted values for any other field are ignored.
            if (TryUpdateModel(objOrgpm, new string[] { "nom" ,"nb_employes" }))
            {
                objOrgpm.OrganisationID = orgid;
                objOrgpm.Insert(db);

                return RedirectToAction("_Index", "OrgPavillon", new { orgid = orgid });
            }
        
            var Liste = new List<OrgPavillon>();
        
            // On failure, the model-bound pm is shown first rather than objOrgpm.
            Liste.Add(pm);
        
            Liste.AddRange(db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid).ToList());


            ViewBag.Title = "OrgPavillons";
            ViewBag.OrgID = orgid;


            return View("OrgPavillon/_Create", Liste);
            
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _Save(int id, int orgid)
        {
            var objOrgpm = db.OrgPavillons.FirstOrDefault(o => o.ID == id);
            // An unknown id returns 404 before any binding is attempted.
            if (objOrgpm == null) return HttpNotFound();
            // This uses the same two-field whitelist; because objOrgpm is tracked by db,
            // SaveChanges writes just these updates.
            if (TryUpdateModel(objOrgpm, new string[] { "nom", "nb_employes" }))
            {
                db.SaveChanges();

                return RedirectToAction("_Index", "OrgPavillon", new { orgid = orgid });
            }


            var lstOrgpm = db.OrgPavillons.Where(o => o.inactif == false && o.OrganisationID == orgid);

            ViewBag.SelectedID = id;
            ViewBag.Title = "OrgPavillons";
            ViewBag.OrgID = orgid;

            return View("OrgPavillon/_Edit", lstOrgpm.ToList());
        }


        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _Delete(int id, int orgid)
        {
            var objOrgpm = db.OrgPavillons.FirstOrDefault(o => o.ID == id);

            if (objOrgpm != null)
            {
                // Soft delete: the row stays in the table but drops out of every inactif == false
                // query above.
                objOrgpm.inactif = true;
                db.SaveChanges();
            }
         

            return RedirectToAction("_Index", "OrgPavillon", new { orgid = orgid });

        }

        /// <summary>
        /// Both fields are released whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            sl.Dispose();
            base.Dispose(disposing);
        }

    }
}
