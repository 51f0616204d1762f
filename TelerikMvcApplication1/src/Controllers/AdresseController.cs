/*
 * Creates, edits, saves and deletes an address attached to a parent record, which is named by a
 * ref_controller string and a parent_id, and redirects back to that parent afterwards. The form
 * views get country, province, region and city lists from ctdb. The Set*List methods narrow each
 * list by the ID one level up, and the underscore-prefixed actions return the same lists as JSON
 * for cascading dropdowns. A ref_controller may carry a suffix after a dot: GetRefController keeps
 * the part before it, and IsFacturation tests whether the part after it is "Client".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Telerik.Web.Mvc;
using TelerikMvcApplication1.Models;

namespace TelerikMvcApplication1.Controllers
{
    public class AdresseController : Controller
    {
        /// <summary>
        /// db holds addresses and parent records, while ctdb holds the geographic lookup tables;
        /// all three helpers are released in Dispose.
        /// </summary>
        private solrilioEntities db = new solrilioEntities();
        private solrilio_ctEntities ctdb = new solrilio_ctEntities();
        private SolrilioSelectList sl = new SolrilioSelectList();

        public ActionResult Index()
        {
            // SingleOrDefault gives null when no Filters property exists for the Adresse table,
            // and throws if more than one matches.
            ViewBag.Filters = db.SolrilioTableProperties().Where(o => o.Table == "Adresse" && o.PropName == "Filters").Select(o => o.PropValue).SingleOrDefault();
            ViewBag.Title = "Adresses";

            ViewData["VilleList"] = sl.VilleList();

            return View(db.Adresses.ToList());
        }

        public ActionResult Create(string ref_controller, int parent_id, string titre)
        {
            SetPaysList();
            // Null arguments load every province, region and city, since a new address has no
            // country chosen yet.
            SetProvinceList(null);
            SetRegionList(null);
            SetVilleList(null);

            Adresse obj = new Adresse();
            ViewBag.RefController = ref_controller;
            ViewBag.ParentID = parent_id;
            ViewBag.Titre = titre;

            return View(obj);
        }

        //
        // GET: /Adresse/Edit/5
        public ActionResult Edit(int id, string ref_controller, int parent_id, string titre)
        {
            Adresse obj = db.Adresses.SingleOrDefault(o => o.ID == id);
            if (obj == null) return HttpNotFound();
            ViewBag.RefController = ref_controller;
            ViewBag.ParentID = parent_id;
            ViewBag.Titre = titre;
            SetPaysList();
            // Each list is narrowed by the stored ID one level up, so an address with PaysID 2
            // only gets provinces of country 2; a null ID falls back to the whole table.
            SetProvinceList(obj.PaysID);
            SetRegionList(obj.ProvinceID);
            SetVilleList(obj.RegionID);

            return View(obj);
        }

        //
        // POST: /Adresse/Insert
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Insert(Adresse pm, string ref_controller, int parent_id)
        {
            Adresse obj = new Adresse();

            // The navigation entries are dropped from ModelState so their errors cannot fail
            // validation; only the scalar fields listed below are bound.
            this.ModelState.Remove("Pays");
            this.ModelState.Remove("Province");
            this.ModelState.Remove("Region");
            this.ModelState.Remove("Ville");

            if (TryUpdateModel(obj, new[] { "adresse1", "adresse2", "codepostal", "PaysID", "ProvinceID", "RegionID", "VilleID", "note" }))
            {
                // obj.ID is read after this call to build the redirect route values.
                obj.Insert(ref_controller, parent_id);

                // On retourne au controller demandé, avec le bon id                
                switch (ref_controller)
                {
                    case "Organisation":
                    case "Organisation.Client":
                        var param = new { id = parent_id, adr_id = obj.ID };
                        // For "Organisation.Client", GetRefController yields "Organisation", so
                        // both cases go to Organisation/Edit with the new address ID as adr_id.
                        return RedirectToAction("Edit", GetRefController(ref_controller), param);

                    case "OrgPavillon":
                    // For a pavillon, the redirect goes to the Organisation index of the
                    // organisation it belongs to, found through parent_id.
                    int? org_id = db.OrgPavillons.SingleOrDefault(o => o.ID == parent_id).OrganisationID;
                    var p = new { id = org_id };
                    return RedirectToAction("Index", "Organisation", p);
                }
                
            }

            // Any other ref_controller, or a failed update, falls through to show Create again
            // with the posted values.
            ViewBag.RefController = ref_controller;
            ViewBag.ParentID = parent_id;
            
            return View("Create", pm);
        }

        //
        // POST: /Adresse/Save/5
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Save(int id, string ref_controller, int parent_id)
        {
            Adresse obj = db.Adresses.SingleOrDefault(o => o.ID == id);
            if (obj == null) return HttpNotFound();

            if (TryUpdateModel(obj, new[] { "adresse1", "adresse2", "codepostal", "PaysID", "ProvinceID", "RegionID", "VilleID", "note" }))
            {
                db.SaveChanges();

                // On retourne au controller demandé, avec le bon id
                int? to_id = null;
                int? tb_id = null;
                // With "Organisation.Client" the address ID goes into tb_id; with "Organisation"
                // it goes into to_id. The other one stays null.
                if (IsFacturation(ref_controller)) tb_id = obj.ID; else to_id = obj.ID;

                var param = new { id = parent_id, to_id = to_id, tb_id = tb_id };
                return RedirectToAction("Edit", GetRefController(ref_controller), param);
            }
            else
            {
                // On failure the dropdowns are rebuilt from the values just bound to obj, so the
                // chosen country keeps its filtered provinces.
                SetPaysList();
                SetProvinceList(obj.PaysID);
                SetRegionList(obj.ProvinceID);
                SetVilleList(obj.RegionID);
                ViewBag.RefController = ref_controller;
                ViewBag.ParentID = parent_id;

                return View("Edit", obj);
            }
        }

        //
        // POST: /Adresse/Delete/5
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Delete(int id, string ref_controller, int parent_id)
        {
            Adresse obj = db.Adresses.FirstOrDefault(o => o.ID == id);
            // The route values are built before Delete runs, so adr_id holds the ID of the address
            // being removed, or null when none was found.
            var param = new { id = parent_id, adr_id = obj != null ? (int?)obj.ID : null };

            if (obj != null)
            {
                obj.Delete(ref_controller, parent_id);
            }

            // When the address is not found, the request still redirects to the parent without
            // deleting anything.
            return RedirectToAction("Edit", GetRefController(ref_controller), param);
        }

        #region Private Methods
        /// <summary>
        /// Returns "" for null; otherwise "Organisation.Client" becomes "Organisation", and the
        /// result is also stored in ViewBag.refController.
        /// </summary>
        private string GetRefController(string rc)
        {
            if (rc == null) return "";
            ViewBag.refController = rc.Contains(".") ? rc.Split(new char[] { '.' })[0] : rc;
            return ViewBag.refController;
        }

        private bool IsFacturation(string rc)
        {
            if (rc == null) return false;
            // Only the second segment is compared, so "Organisation.Client" returns true and
            // "Organisation" returns false.
            return rc.Contains(".") && rc.Split(new char[] { '.' })[1] == "Client";
        }
        #endregion

        #region AJAX UI Helpers
        /// <summary>
        /// Without JsonRequestBehavior.AllowGet, MVC refuses to send this JSON in reply to a GET,
        /// so the list only answers POST requests.
        /// </summary>
        public ActionResult _PaysList()
        {
            var p = ctdb.Pays.ToList();

            return Json(new SelectList(p, "ID", "nom"));
        }

        /// <summary>
        /// When pays_id has no value, every province is returned; each item uses ID as its value
        /// and nom as its text.
        /// </summary>
        public ActionResult _ProvinceList(int? pays_id)
        {
            var p = ctdb.Provinces.AsQueryable();

            if (pays_id.HasValue)
            {
                p = p.Where(p2 => p2.PaysID == pays_id);
            }

            return Json(new SelectList(p.ToList(), "ID", "nom"), JsonRequestBehavior.AllowGet);
        }

        public ActionResult _RegionList(int? province_id)
        {
            var p = ctdb.Regions.AsQueryable();

            if (province_id.HasValue)
            {
                p = p.Where(r => r.ProvinceID == province_id);
            }

            return Json(new SelectList(p.ToList(), "ID", "nom"), JsonRequestBehavior.AllowGet);
        }

        public ActionResult _VilleList(int? region_id)
        {
            var p = ctdb.Villes.AsQueryable();

            if (region_id.HasValue)
            {
                p = p.Where(v => v.RegionID == region_id);
            }

            return Json(new SelectList(p.ToList(), "ID", "nom"), JsonRequestBehavior.AllowGet);
        }
        #endregion

        #region SetViewDataList
        /// <summary>
        /// Entity lists, not SelectLists, go into ViewData under keys the views read by name.
        /// </summary>
        public void SetPaysList()
        {
            ViewData["PaysList"] = ctdb.Pays.ToList();
        }

        public void SetProvinceList(int? pays_id)
        {
            if (pays_id.HasValue)
            {
                ViewData["ProvinceList"] = ctdb.Provinces.Where(o => o.PaysID == pays_id).ToList();
            }
            else
            {
                ViewData["ProvinceList"] = ctdb.Provinces.ToList();
            }
        }

        public void SetRegionList(int? province_id)
        {
            if (province_id.HasValue)
            {
                ViewData["RegionList"] = ctdb.Regions.Where(o => o.ProvinceID == province_id).ToList();
            }
            else
            {
                ViewData["RegionList"] = ctdb.Regions.ToList();
            }
        }

        public void SetVilleList(int? region_id)
        {
            if (region_id.HasValue)
            {
                ViewData["VilleList"] = ctdb.Villes.Where(o => o.RegionID == region_id).ToList();
            }
            else
            {
                ViewData["VilleList"] = ctdb.Villes.ToList();
            }
        }
        #endregion

        /// <summary>
        /// All three helpers are disposed before the base call, whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            db.Dispose();
            ctdb.Dispose();
            sl.Dispose();
            base.Dispose(disposing);
        }
    }
}
