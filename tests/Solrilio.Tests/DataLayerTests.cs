/*
 * The tests use the Database fixture, which builds a fresh database for each test class from the
 * shipped SQL script and its seed rows. They then check results by reading back through a new
 * solrilioEntities, so asserts see stored rows rather than objects the code under test still
 * holds. Test parallelization is turned off for the whole assembly. The fixture points the
 * AppDomain-wide DataDirectory at its own folder, so classes running at once would redirect each
 * other's connections.
 */
using System.Linq;
using TelerikMvcApplication1.Models;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solrilio.Tests
{
    public class OrganisationDataTests : IClassFixture<Database>
    {
        [Fact]
        public void InsertSavesTheOrganisationAndItsClient()
        {
            // After Insert, the organisation should be stored along with a client row whose
            // OrganisationID points back to it.
            var org = new Organisation { nom = "Nouvelle", TypeOrgID = 1, SecteurOrgID = 2 };

            org.Insert();

            using (var db = new solrilioEntities())
            {
                var saved = db.Organisations.Single(o => o.ID == org.ID);
                Assert.Equal("Nouvelle", saved.nom);
                // The client is found by BaseID through the organisation's ClientID, so this
                // checks the link both ways.
                Assert.Equal(saved.ID, db.Clients.Single(c => c.BaseID == saved.ClientID).OrganisationID);
            }

            // Inserts running together each get their own numbers.
            var erreurs = new System.Collections.Concurrent.ConcurrentBag<System.Exception>();
            // Eight inserts on separate threads. An exception thrown on another thread would not
            // fail the test, so each one is caught into the thread-safe bag.
            var threads = Enumerable.Range(0, 8).Select(i => new System.Threading.Thread(() =>
            {
                try { new Organisation { nom = "Ensemble" + i, TypeOrgID = 1 }.Insert(); }
                catch (System.Exception e) { erreurs.Add(e); }
            })).ToList();
            // All threads are started before any is joined, so the inserts overlap.
            threads.ForEach(t => t.Start());
            threads.ForEach(t => t.Join());
            // Only the absence of exceptions is checked, not the IDs given.
            Assert.Empty(erreurs);
        }

        [Fact]
        public void DeleteClearsTheClientsLinkThenRemovesTheRow()
        {
            var org = new Organisation { nom = "Éphémère", TypeOrgID = 1 };
            org.Insert();

            // Delete should remove the organisation but keep its client, with OrganisationID set
            // to null.
            org.Delete();

            using (var db = new solrilioEntities())
            {
                Assert.False(db.Organisations.Any(o => o.ID == org.ID));
                Assert.Null(db.Clients.Single(c => c.BaseID == org.ClientID).OrganisationID);
            }
        }

        [Fact]
        public void TelephoneListReturnsTheOrganisationsTelephones()
        {
            using (var db = new solrilioEntities())
            {
                // Organisation 1 and its two telephones come from the seed script. The numbers
                // come back in display form and in this order.
                var numeros = db.Organisations.Single(o => o.ID == 1).TelephoneList().Select(t => t.numero);

                Assert.Equal(new[] { "(514) 555-1234", "(450) 555-9876" }, numeros);
            }
        }

        [Fact]
        public void TablePropertiesComeFromTheFunctionImport()
        {
            using (var db = new solrilioEntities())
            {
                // The function import returns Table/PropName/PropValue rows. SingleOrDefault gives
                // null when no row matches and throws when more than one does.
                var filters = db.SolrilioTableProperties().Where(o => o.Table == "Adresse" && o.PropName == "Filters").Select(o => o.PropValue).SingleOrDefault();

                Assert.Equal("codepostal,VilleID", filters);
            }
        }
    }

    public class AdresseDataTests : IClassFixture<Database>
    {
        [Fact]
        public void InsertSetsTheOwnersAddressAndDeleteClearsIt()
        {
            var adresse = new Adresse { adresse1 = "1 rue Principale", codepostal = "H2X 1Y4", VilleID = 1, RegionID = 1, ProvinceID = 1, PaysID = 1 };

            // Insert takes the owner's table name and ID, and sets the address key on that owner
            // row.
            adresse.Insert("Organisation", 2);
            using (var db = new solrilioEntities())
            {
                Assert.Equal(adresse.ID, db.Organisations.Single(o => o.ID == 2).AdressePrincipaleID);
            }

            adresse.Delete("Organisation", 2);
            using (var db = new solrilioEntities())
            {
                Assert.Null(db.Organisations.Single(o => o.ID == 2).AdressePrincipaleID);
                Assert.False(db.Adresses.Any(o => o.ID == adresse.ID));
            }

            // For an OrgPavillon owner the key is AdresseID, checked below after the same Insert
            // and Delete pair.
            var site = new Adresse { adresse1 = "2 rue Principale", codepostal = "H2X 1Y4", VilleID = 1, RegionID = 1, ProvinceID = 1, PaysID = 1 };
            site.Insert("OrgPavillon", 2);
            site.Delete("OrgPavillon", 2);
            using (var db = new solrilioEntities())
            {
                Assert.Null(db.OrgPavillons.Single(o => o.ID == 2).AdresseID);
            }
        }

        [Fact]
        public void SetIDTakesTheMaximumPlusOneOrOneOnAnEmptyTable()
        {
            var adresse = new Adresse();
            var individu = new Individu();

            // SetID only reads and assigns an ID and saves nothing. The seeded Adresse table gives
            // its maximum plus one; the Individu table has no seed rows, so it gives 1.
            adresse.SetID();
            individu.SetID();

            using (var db = new solrilioEntities())
            {
                Assert.Equal(db.Adresses.Max(o => o.ID) + 1, adresse.ID);
            }
            Assert.Equal(1, individu.ID);
        }
    }

    public class OrgPavillonDataTests : IClassFixture<Database>
    {
        [Fact]
        public void InsertSavesTheSite()
        {
            using (var db = new solrilioEntities())
            {
                var pavillon = new OrgPavillon { nom = "Annexe", OrganisationID = 1 };

                // Insert here uses the caller's context. The seed holds two sites, so the new one
                // is numbered 3.
                pavillon.Insert(db);

                Assert.Equal(3, pavillon.ID);
            }
            using (var db = new solrilioEntities())
            {
                Assert.Equal("Annexe", db.OrgPavillons.Single(o => o.ID == 3).nom);
            }
        }
    }
}

namespace Solrilio.Tests
{
    public class OrgTelephoneDataTests : IClassFixture<Database>
    {
        [Fact]
        public void InsertThenDeleteATelephone()
        {
            // A nested initializer with no new sets properties on the Telephone the OrgTelephone
            // already holds; it needs that Telephone to exist.
            var orgTelephone = new OrgTelephone { Telephone = { numero = "514.555.4321", TypeTelID = 1 } };

            // Organisation 2 has no seeded telephone, so the list below holds only this number,
            // shown as (514) 555-4321.
            orgTelephone.Insert(2);

            using (var db = new solrilioEntities())
            {
                Assert.Equal(new[] { "(514) 555-4321" }, db.Organisations.Single(o => o.ID == 2).TelephoneList().Select(t => t.numero));
            }
            orgTelephone.Delete();
            using (var db = new solrilioEntities())
            {
                Assert.Empty(db.Organisations.Single(o => o.ID == 2).TelephoneList());
                // Delete removes the Telephone row as well as the link.
                Assert.False(db.Telephones.Any(t => t.ID == orgTelephone.TelephoneID));
            }
        }

        [Fact]
        public void ModelViewsAreBuiltFromLoadedEntities()
        {
            using (var db = new solrilioEntities())
            {
                var org = db.Organisations.Single(o => o.ID == 1);

                Assert.Equal("Solrilio inc.", new OrganisationModelView(org).nom);
                // Organisation 2 has no main address in the seed, so its model view shows an empty
                // string.
                Assert.Equal("", new OrganisationModelView(db.Organisations.Single(o => o.ID == 2)).Adresse);
                Assert.Equal("1234 rue Sherbrooke Ouest, Montréal (Québec), Canada, H3G 1H6", new OrgPavillonModelView(org.OrgPavillon.First()).Adresse);
                Assert.Equal("Réception", new OrgTelephoneModelView(org.OrgTelephone.First()).description);
                Assert.Equal("(514) 555-1234", new TelephoneModelView(org.OrgTelephone.First().Telephone).numero);
            }
        }
    }

    public class OrgCategorieDataTests : IClassFixture<Database>
    {
        [Fact]
        public void InsertThenDelete()
        {
            var categorie = new OrgCategorie { nom = "Fournisseur" };

            categorie.Insert(1);

            using (var db = new solrilio_ctEntities())
            {
                // Categories live in the reference database, so they are read back through
                // solrilio_ctEntities.
                Assert.Equal(1, db.OrgCategories.Single(o => o.ID == categorie.ID).OrganisationID);
            }
            categorie.Delete();
            using (var db = new solrilio_ctEntities())
            {
                // After Delete the reference table is empty, so the seed holds no OrgCategorie
                // rows.
                Assert.Empty(db.OrgCategories);
            }
        }
    }

    public class SolrilioSelectListDataTests : IClassFixture<Database>
    {
        [Fact]
        public void ListsHoldThePlaceholderAndAreSortedByName()
        {
            var list = new SolrilioSelectList();

            var noms = Noms(list.AdresseList());

            // Two seeded addresses plus the placeholder; the order check uses the default culture
            // string comparison.
            Assert.Equal(3, noms.Count);
            Assert.Contains("Veuillez sélectionner", noms);
            Assert.Equal(noms.OrderBy(n => n), noms);
            Assert.Equal(new[] { "Centre communautaire de Laval", "Solrilio inc.", "Veuillez sélectionner" }, Noms(list.ClientList()));
            Assert.Equal(new[] { "(450) 555-9876 poste 12", "(514) 555-1234", "Veuillez sélectionner" }, Noms(list.TelephoneList()));
        }

        private static System.Collections.Generic.List<string> Noms(System.Collections.IEnumerable rows)
        {
            // The list items are read by reflection through a Nom property, because this test does
            // not name their type. A type without Nom makes this throw.
            return rows.Cast<object>().Select(o => (string)o.GetType().GetProperty("Nom").GetValue(o, null)).ToList();
        }
    }
}
