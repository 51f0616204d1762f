/*
 * Checks one application over HTTP and through its database. xUnit hands every test in the class
 * the same Server003, so all tests share one running server and one database.
 */
using System;
using Xunit;

namespace Solrilio.Tests
{
    /// <summary>
    /// Solrilio over HTTP, started as README starts it, on a fresh database.
    /// </summary>
    public class SolrilioTests : IClassFixture<Server003>
    {
        readonly Server app;

        public SolrilioTests(Server003 server) { app = server; }

        [Fact]
        public void HomePagesShow()
        {
            Assert.Contains("Welcome to ASP.NET MVC!", app.Get(""));
            Assert.Contains("propos", app.Get("Home/About"));
        }

        [Fact]
        public void VilleInsertSaveDelete()
        {
            // Region 3 must already exist in the fresh database for the insert below to be valid.
            Assert.Contains("<option value=\"3\">Capitale-Nationale</option>", app.Get("Ville"));

            // A stored city redirects to the list; its ID is then read back by name and reused in
            // the Save and Delete URLs.
            Assert.Equal("-> /Ville", app.Post("Ville/Insert", "nom=Gatineau&description=Outaouais&RegionID=3"));
            var id = app.Scalar("SELECT ID FROM Ville WHERE nom = 'Gatineau'");
            Assert.Contains("Gatineau", app.Get("Ville"));
            app.Post("Ville/Save/" + id, "nom=Gatineau2&description=&RegionID=2");
            Assert.Equal("Gatineau2", app.Scalar("SELECT nom FROM Ville WHERE ID = " + id));
            // The value read from SQLite is converted to long before comparing with 2L.
            Assert.Equal(2L, Convert.ToInt64(app.Scalar("SELECT RegionID FROM Ville WHERE ID = " + id)));
            app.Post("Ville/Delete/" + id, "");

            Assert.Equal(0L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM Ville WHERE ID = " + id)));
        }

        [Fact]
        public void VilleWithoutRegionShowsTheFormAgain()
        {
            string page = app.Post("Ville/Insert", "nom=Nulle&description=&RegionID=");

            // An empty RegionID fails validation, so the form page comes back instead of a
            // redirect, and no row is written.
            Assert.Contains("The Region field is required.", page);
            Assert.Contains("Ville/Insert", page);
            Assert.Equal(0L, Convert.ToInt64(app.Scalar("SELECT COUNT(*) FROM Ville WHERE nom = 'Nulle'")));
        }
    }
}
