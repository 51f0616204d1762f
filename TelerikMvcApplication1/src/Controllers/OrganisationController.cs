/*
 * Serves the organisation pages: a list with one selected organisation, edit and create forms, and
 * POST handlers that insert, save or delete an organisation. Every action uses the same entity
 * context `db`, created with the controller and disposed in Dispose. Insert leaves the storing of
 * the new row to Organisation.Insert. Save and Delete change rows tracked by `db` and then call
 * SaveChanges. Each successful POST redirects back to Index.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using Telerik.Web.Mvc;
using Telerik.Web.Mvc.Extensions;
using TelerikMvcApplication1.Models;



namespace TelerikMvcApplication1.Controllers
{ 
    public class OrganisationController : Controller 
    {



        /// <summary>
        /// One context per controller instance, shared by every action below and released in
        /// Dispose.
        /// </summary>
        private solrilioEntities db = new solrilioEntities();
        private SolrilioSelectList sl = new SolrilioSelectList();
        //
        // GET: /Organisation/

        public ActionResult Index(int? id)
        {
            ViewBag.Title = "Organisations";

            // Without an id the page selects organisation 1, so /Organisation/ shows the row with
            // ID 1 if it exists.
            if (!id.HasValue)
                id = 1;
            var osel =(from o in  db.Organisations where o.ID == id select o).FirstOrDefault();
            // Telephones is set only when the organisation exists, while selectedOrg may be null,
            // so the view must handle both being absent.
            if (osel != null) ViewBag.Telephones = osel.TelephoneList();
            ViewBag.selectedOrg = osel;
        
            return View(db.Organisations.ToList());
        }

        //
        // GET: /Organisation/Edit

        public ActionResult Edit(int id, int? apid, int? afid)
        {

            // SingleOrDefault throws if more than one row has this ID; a missing row gives a 404.
            var org = db.Organisations.SingleOrDefault(o => o.ID == id);
            if (org == null) return HttpNotFound();
            
            return View("Edit", org);
        }

        //
        // GET: /Organisation/Create

        public ActionResult Create()
        {
            var org = new Organisation();
           
            return View("Create" , org);
        }

        //
        // POST: /Organisation/Insert

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Insert()
        {
            var org = new Organisation();
            // TryUpdateModel binds the posted form onto the new entity and returns false when
            // validation fails; the Index view is then rendered over the whole entity set.
            if (TryUpdateModel(org))
            {
                org.Insert();
                // GridRouteValues carries the Telerik grid's route values into the redirect to
                // Index.
                return RedirectToAction("Index", this.GridRouteValues());
            }
            return View("Index", db.Organisations);
        }

        //
        // POST: /Organisation/Save

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Save(int id)
        {
            var org = db.Organisations.FirstOrDefault(o => o.ID == id);
            if (org == null) return HttpNotFound();
            // The posted values are bound onto the entity `db` is tracking, so SaveChanges writes
            // them to that same row.
            if (TryUpdateModel(org))
            {
                db.SaveChanges();
                return this.RedirectToAction("Index", "Organisation");
            }
            return View("Index", db.Organisations);
        }

        

        //
        // POST: /Organisation/Delete

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Delete(int id)
        {
            var org = db.Organisations.FirstOrDefault(o => o.ID == id);

            if (org == null)
               return this.RedirectToAction("Index", "Organisation");

            // The linked client's OrganisationID is cleared and saved first, in its own
            // SaveChanges, so the client row no longer points at the organisation when that row is
            // deleted.
            if (org.Client1 != null)
                org.Client1.OrganisationID = null;

            db.SaveChanges();
            db.Organisations.DeleteObject(org);
            db.SaveChanges();
            
            return this.RedirectToAction("Index", "Organisation");
        }

        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            sl.Dispose();
            base.Dispose(disposing);
        }

    }
}
