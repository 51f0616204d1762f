/*
 * Drives one application's address, organisation and site pages over HTTP and checks their effect
 * in its SQLite database. All tests share one Server004 through the class fixture, so rows written
 * by one test stay for the others. Tests that need an organisation create their own under a unique
 * name with NewOrganisation and find it again by that name. Expected redirects are compared as the
 * "-> " text Post returns.
 */
using System;
using Xunit;

namespace Solrilio.Tests
{
    /// <summary>
    /// TelerikMvcApplication1 over HTTP, started as README starts it, on a fresh database.
    /// </summary>
    public class TelerikMvcApplication1Tests : IClassFixture<Server004>
    {
        readonly Server app;
        /// <summary>
        /// A complete, valid address form; tests append it after the owner fields or swap its
        /// postal code to make it invalid.
        /// </summary>
        const string Adresse = "adresse1=9 rue A&codepostal=H2X 1Y4&PaysID=1&ProvinceID=1&RegionID=1&VilleID=1";
        /// <summary>
        /// Ends with nom= so the organisation's name is appended last.
        /// </summary>
        const string Organisation = "noSC=X1&TypeOrgID=1&SecteurOrgID=2&permetCQ=false&inactif=false&nom=";

        public TelerikMvcApplication1Tests(Server004 server) { app = server; }

        /// <summary>
        /// Inserts an organisation and returns its ID looked up by name. The name is pasted into
        /// the SQL, so it must be unique and free of quotes; a missing row gives 0 through
        /// Convert.ToInt32(null).
        /// </summary>
        int NewOrganisation(string nom)
        {
            app.Post("Organisation/Insert", Organisation + nom);
            return Convert.ToInt32(app.Scalar("SELECT ID FROM Organisation WHERE nom = '" + nom + "'"));
        }

        [Fact]
        public void HomePagesShow()
        {
            Assert.Contains("Welcome to ASP.NET MVC!", app.Get(""));
            Assert.Contains("propos", app.Get("Home/About"));
        }

        [Fact]
        public void AdresseIndexShowsAddressesFiltersAndTowns()
        {
            string page = app.Get("Adresse");

            Assert.Contains("1234 rue Sherbrooke Ouest", page);
            Assert.Contains("codepostal,VilleID", page);
            Assert.Contains("<option value=\"2\">Laval</option>", page);
        }

        [Fact]
        public void AdresseInsertGivesTheOrganisationItsClientOrItsSiteAnAddress()
        {
            int id = NewOrganisation("Adressee");
            Assert.Contains("Adresse/Insert", app.Get("Adresse/Create?ref_controller=Organisation&parent_id=" + id));

            // ref_controller picks the owner: Organisation sets the organisation's main address,
            // Organisation.Client its client's billing address, OrgPavillon the site's address.
            // The asserted ids 3, 4 and 5 assume these are the next address ids in the shared
            // database, in this order.
            Assert.Equal("-> /Organisation/Edit/" + id + "?adr_id=3", app.Post("Adresse/Insert", "ref_controller=Organisation&parent_id=" + id + "&" + Adresse));
            Assert.StartsWith("-> /Organisation/Edit/" + id, app.Post("Adresse/Insert", "ref_controller=Organisation.Client&parent_id=" + id + "&" + Adresse));
            // Site 2's address redirects to the organisation index /Organisation/Index/1 rather
            // than to an edit page.
            Assert.Equal("-> /Organisation/Index/1", app.Post("Adresse/Insert", "ref_controller=OrgPavillon&parent_id=2&" + Adresse));

            Assert.Equal(3L, Convert.ToInt64(app.Scalar("SELECT AdressePrincipaleID FROM Organisation WHERE ID = " + id)));
            Assert.Equal(4L, Convert.ToInt64(app.Scalar("SELECT AdresseFacturationID FROM Client WHERE OrganisationID = " + id)));
            Assert.Equal(5L, Convert.ToInt64(app.Scalar("SELECT AdresseID FROM OrgPavillon WHERE ID = 2")));
        }

        [Fact]
        public void AdresseInsertWithABadPostalCodeShowsTheFormAgain()
        {
            // Lowercase with no space, the postal code is rejected with "Format invalide." and the
            // form comes back.
            string page = app.Post("Adresse/Insert", "ref_controller=Organisation&parent_id=2&" + Adresse.Replace("H2X 1Y4", "h2x1y4"));

            Assert.Contains("Format invalide.", page);
            Assert.Contains("Adresse/Insert", page);
        }

        [Fact]
        public void AdresseEditAndSave()
        {
            // Edits row 2 of the fresh database; the saved change stays for the rest of the class,
            // and saving as Organisation.Client redirects back with tb_id=2.
            Assert.Contains("500 boulevard Saint-Martin", app.Get("Adresse/Edit/2?ref_controller=Organisation.Client&parent_id=1"));

            Assert.Equal("-> /Organisation/Edit/1?tb_id=2", app.Post("Adresse/Save/2", "ref_controller=Organisation.Client&parent_id=1&adresse1=501 boulevard Saint-Martin&codepostal=H7M 3Y2&PaysID=1&ProvinceID=1&RegionID=2&VilleID=2"));
            Assert.Equal("501 boulevard Saint-Martin", app.Scalar("SELECT adresse1 FROM Adresse WHERE ID = 2"));
        }

        [Fact]
        public void AdresseDeleteClearsTheOwnerAndDeletesTheAddress()
        {
            int id = NewOrganisation("Demenagee");
            app.Post("Adresse/Insert", "ref_controller=Organisation&parent_id=" + id + "&" + Adresse);
            // The new address id is read from the owner column, then passed both in the delete URL
            // and with the owner whose column must be cleared.
            var adresse = app.Scalar("SELECT AdressePrincipaleID FROM Organisation WHERE ID = " + id);

            app.Post("Adresse/Delete/" + adresse, "ref_controller=Organisation&parent_id=" + id);

            // The owner column comes back NULL, as DBNull.Value, and the address row is gone.
            Assert.Equal(DBNull.Value, app.Scalar("SELECT AdressePrincipaleID FROM Organisation WHERE ID = " + id));
            Assert.Equal(0L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM Adresse WHERE ID = " + adresse)));
        }

        [Fact]
        public void CascadingListsAnswerJson()
        {
            // The country list is fetched by POST; the region, town and province lists by GET with
            // the parent id in the query string, each answering a JSON array of text and value
            // items.
            Assert.Contains("\"Text\":\"France\"", app.Post("Adresse/_PaysList", ""));
            Assert.Equal("[{\"Selected\":false,\"Text\":\"Ottawa\",\"Value\":\"4\"}]", app.Get("Adresse/_RegionList?province_id=2"));
            Assert.Equal("[{\"Selected\":false,\"Text\":\"Laval\",\"Value\":\"2\"}]", app.Get("Adresse/_VilleList?region_id=2"));
            string provinces = app.Get("Adresse/_ProvinceList?pays_id=1");
            Assert.Contains("Ontario", provinces);
            // The province list for country 1 is filtered: it holds Ontario but not France.
            Assert.DoesNotContain("France", provinces);
        }

        [Fact]
        public void OrganisationIndexShowsTheSelectedOrganisationsTelephones()
        {
            Assert.Contains("(514) 555-1234", app.Get("Organisation"));
            Assert.Contains("<h3>Centre communautaire de Laval</h3>", app.Get("Organisation/Index/2"));
        }

        [Fact]
        public void OrganisationInsertSavesItWithItsClient()
        {
            Assert.Contains("Organisation/Insert", app.Get("Organisation/Create"));

            int id = NewOrganisation("Inseree");

            // Inserting an organisation also creates exactly one Client row for it.
            Assert.Equal(1L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM Client WHERE OrganisationID = " + id)));
        }

        [Fact]
        public void OrganisationWithoutTypeShowsTheFormAgain()
        {
            // Dropping TypeOrgID fails validation; the form comes back with the typed name still
            // filled in.
            string page = app.Post("Organisation/Insert", Organisation.Replace("TypeOrgID=1&", "") + "SansType");

            Assert.Contains("The TypeOrgID field is required.", page);
            Assert.Contains("value=\"SansType\"", page);
        }

        [Fact]
        public void OrganisationEditAndSave()
        {
            int id = NewOrganisation("Modifiee");
            Assert.Contains("Organisation/Save/" + id, app.Get("Organisation/Edit/" + id));

            app.Post("Organisation/Save/" + id, Organisation + "Renommee");

            Assert.Equal("Renommee", app.Scalar("SELECT nom FROM Organisation WHERE ID = " + id));
        }

        [Fact]
        public void OrganisationDelete()
        {
            int id = NewOrganisation("Supprimee");

            app.Post("Organisation/Delete/" + id, "");

            Assert.Equal(0L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM Organisation WHERE ID = " + id)));

            // A row with ID 90 and no Client row, written straight into the table with positional
            // values, checks that delete also works for an organisation without a client.
            app.Scalar("INSERT INTO Organisation VALUES (90, 90, 'Sans client', NULL, 0, NULL, NULL, 0, 1, 1)");
            app.Post("Organisation/Delete/90", "");
            Assert.Equal(0L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM Organisation WHERE ID = 90")));
        }

        [Fact]
        public void OrgPavillonIndexInsertSaveDelete()
        {
            int org = NewOrganisation("Batisseur");
            Assert.Contains("Pavillon principal", app.Get("OrgPavillon/Index?orgid=1"));

            // The new organisation has no sites yet, so its one site is found by OrganisationID.
            app.Post("OrgPavillon/Insert", "OrganisationID=" + org + "&nom=Site B&nb_employes=3");
            var id = app.Scalar("SELECT ID FROM OrgPavillon WHERE OrganisationID = " + org);
            Assert.Contains("Site B", app.Get("OrgPavillon/Index?orgid=" + org));
            // Save carries the ID in the form rather than the URL, with an empty AdresseID.
            app.Post("OrgPavillon/Save", "ID=" + id + "&OrganisationID=" + org + "&AdresseID=&nom=Site B2&nb_employes=4&inactif=false");
            Assert.Equal("Site B2", app.Scalar("SELECT nom FROM OrgPavillon WHERE ID = " + id));
            app.Post("OrgPavillon/Delete/" + id, "");

            Assert.Equal(0L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM OrgPavillon WHERE ID = " + id)));
        }

        [Fact]
        public void OrgPavillonInlineEditing()
        {
            int org = NewOrganisation("Inline");
            Assert.Contains("Entrep", app.Get("OrgPavillon/_List?orgid=1"));
            // _AjaxData answers JSON only when X-Requested-With is XMLHttpRequest; without that
            // header the next request gets an HTML table.
            Assert.StartsWith("{\"Data\":[{\"ID\":1,", app.Get("OrgPavillon/_AjaxData?orgid=1", "X-Requested-With", "XMLHttpRequest"));
            Assert.Contains("<table>", app.Get("OrgPavillon/_AjaxData?orgid=1"));
            Assert.Contains("_Insert?orgid=" + org, app.Get("OrgPavillon/_Create?orgid=" + org));

            // The inline insert takes orgid from the query string and redirects to _Index for that
            // organisation.
            Assert.Equal("-> /OrgPavillon/_Index?orgid=" + org, app.Post("OrgPavillon/_Insert?orgid=" + org, "nom=Site C&nb_employes=7"));
            var id = app.Scalar("SELECT ID FROM OrgPavillon WHERE OrganisationID = " + org);
            Assert.Contains("Site C", app.Get("OrgPavillon/_Index?orgid=" + org));
            Assert.Contains("_Save/" + id, app.Get("OrgPavillon/_Edit/" + id + "?orgid=" + org));
            app.Post("OrgPavillon/_Save/" + id + "?orgid=" + org, "nom=Site C2&nb_employes=8");
            Assert.Equal("Site C2", app.Scalar("SELECT nom FROM OrgPavillon WHERE ID = " + id));
            app.Post("OrgPavillon/_Delete/" + id + "?orgid=" + org, "");

            // _Delete marks the site inactive with inactif = 1 instead of removing the row, unlike
            // OrgPavillon/Delete above.
            Assert.Equal(1L, Convert.ToInt64(app.Scalar("SELECT inactif FROM OrgPavillon WHERE ID = " + id)));
        }
    }
}
