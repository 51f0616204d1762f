/*
 * Builds selection lists: each public method reads one entity set from one of two Entity Framework
 * contexts, turns every row into an anonymous object with ID and Nom, adds a placeholder item
 * whose ID is 0, and returns the items ordered by Nom. Address, client, individual, organisation,
 * pavilion and telephone lists come from db, and all the others come from ctdb. Both contexts are
 * created with the instance, shared by every method and released together in Dispose, so list
 * calls must come before Dispose.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Security.Principal;
using System.Web.Security;



namespace TelerikMvcApplication1.Models
{
    public class SolrilioSelectList : System.IDisposable
    {
        /// <summary>
        /// Two separate contexts are opened for each instance; each method uses only one of them,
        /// and neither is released until Dispose runs.
        /// </summary>
        private solrilioEntities db = new solrilioEntities();
        private solrilio_ctEntities ctdb = new solrilio_ctEntities();

        /// <summary>
        /// Disposes both contexts; list calls made on this instance afterwards would query disposed
        /// contexts.
        /// </summary>
        public void Dispose()
        {
            db.Dispose();
            ctdb.Dispose();
        }

        /// <summary>
        /// AsEnumerable loads every address row into memory first, so Nom is read from
        /// AdresseComplete on the loaded objects rather than inside the database query.
        /// </summary>
        public IEnumerable AdresseList()
        {
            //liste des Address
            var liste = from o in db.Adresses.AsEnumerable()
                        select new { ID = o.ID, Nom = o.AdresseComplete };

            // ToList runs the query now; the placeholder is added to this list and the returned
            // sequence reads only from it, so the result can still be enumerated after Dispose.
            var fin = liste.ToList();

            // The placeholder shares the rows' anonymous type only because its property names,
            // order and types match; ID 0 stands for no selection.
            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            // The placeholder is sorted with the rows, not forced first: with names "Alpha" and
            // "Zeta" it lands between them, while null names sort before it. The sort itself is
            // deferred until the caller enumerates.
            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// Client rows are loaded in full so that ToString runs on each loaded object to build Nom;
        /// the ID here comes from BaseID, not from an ID property.
        /// </summary>
        public IEnumerable ClientList()
        {
            //liste des Client
            var liste = from o in db.Clients.AsEnumerable()
                        select new { ID = o.BaseID, Nom = o.ToString() };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// Without AsEnumerable, the projection to ID and nom is part of the database query, so
        /// only those two values are read for each row.
        /// </summary>
        public IEnumerable IndividuList()
        {
            //liste des Individus
            var liste = from o in db.Individus
                        select new { ID = o.ID, Nom = o.nom };

            // An empty table still yields a one-item list holding only the placeholder.
            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// Only rows with inactif false are listed; the filter is part of the database query, so
        /// inactive organisations are never loaded.
        /// </summary>
        public IEnumerable OrganisationList()
        {
            //liste des Organisations
            var liste = from o in db.Organisations
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable OrgPavillonList()
        {
            //liste des Pavillons
            var liste = from o in db.OrgPavillons
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// Each telephone's text comes from ToString on the loaded object, the same way as in
        /// ClientList.
        /// </summary>
        public IEnumerable OrgTelephoneList()
        {
            //liste des Telephones d'organisation
            var liste = from o in db.OrgTelephones.AsEnumerable()
                        select new { ID = o.ID, Nom = o.ToString() };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable TelephoneList()
        {
            //liste des Telephones
            var liste = from o in db.Telephones.AsEnumerable()
                        select new { ID = o.ID, Nom = o.ToString() };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// From here on, every list reads from ctdb instead of db.
        /// </summary>
        public IEnumerable CommentaireList()
        {
            //liste des Commentaires
            var liste = from o in ctdb.Commentaires
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// This uses the same inactif filter as OrganisationList, applied in the query against
        /// ctdb.
        /// </summary>
        public IEnumerable OrgCategorieList()
        {
            //liste des Categories
            var liste = from o in ctdb.OrgCategories
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable OrgDepartementList()
        {
            //liste des Departements
            var liste = from o in ctdb.OrgDepartements 
                        where o.inactif == false 
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable OrgPosteList()
        {
            //liste des Postes
            var liste = from o in ctdb.OrgPostes
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// Pays, Provinces, Regions and Villes have no inactif filter, so every row is listed.
        /// </summary>
        public IEnumerable PaysList()
        {
            //liste des Pays
            var liste = from o in ctdb.Pays
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable ProvinceList()
        {
            //liste des Provinces
            var liste = from o in ctdb.Provinces
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable RegionList()
        {
            //liste des Regions
            var liste = from o in ctdb.Regions
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable SecteurOrgList()
        {
            //liste des Secteurs
            var liste = from o in ctdb.SecteurOrgs
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable TypeOrgList()
        {
            //liste des Types d'organisation
            var liste = from o in ctdb.TypeOrgs
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        public IEnumerable TypeTelList()
        {
            //liste des Types de telephone
            var liste = from o in ctdb.TypeTels
                        where o.inactif == false
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        /// <summary>
        /// Duplicate city names stay as separate items; OrderBy is stable, so equal names keep the
        /// order in which the query returned them.
        /// </summary>
        public IEnumerable VilleList()
        {
            //liste des Villes
            var liste = from o in ctdb.Villes 
                        select new { ID = o.ID, Nom = o.nom };

            var fin = liste.ToList();

            fin.Add(new { ID = 0, Nom = "Veuillez sélectionner" });

            return fin.OrderBy(o => o.Nom);
        }

        
    }

}
