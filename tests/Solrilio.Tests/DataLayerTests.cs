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
            var org = new Organisation { nom = "Nouvelle", TypeOrgID = 1, SecteurOrgID = 2 };

            org.Insert();

            using (var db = new solrilioEntities())
            {
                var saved = db.Organisations.Single(o => o.ID == org.ID);
                Assert.Equal("Nouvelle", saved.nom);
                Assert.Equal(saved.ID, db.Clients.Single(c => c.BaseID == saved.ClientID).OrganisationID);
            }
        }

        [Fact]
        public void TelephoneListReturnsTheOrganisationsTelephones()
        {
            using (var db = new solrilioEntities())
            {
                var numeros = db.Organisations.Single(o => o.ID == 1).TelephoneList().Select(t => t.numero);

                Assert.Equal(new[] { "(514) 555-1234", "(450) 555-9876" }, numeros);
            }
        }

        [Fact]
        public void TablePropertiesComeFromTheFunctionImport()
        {
            using (var db = new solrilioEntities())
            {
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
        }

        [Fact]
        public void SetIDTakesTheMaximumPlusOneOrOneOnAnEmptyTable()
        {
            var adresse = new Adresse();
            var individu = new Individu();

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
