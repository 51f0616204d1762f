/*
 * Unit tests that need no database. They cover how Telephone shows numero and poste, Adresse
 * formatting and codepostal validation, and key and reference fixup on OrgPavillon. They also
 * cover the in-memory mock context and the resource strings. The resources alias separates two
 * assemblies that both define Solrilio.Resources.Display with different text under the same name.
 */
extern alias resources;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using TelerikMvcApplication1.Models;
using Xunit;

namespace Solrilio.Tests
{
    public class TelephoneTests
    {
        /// <summary>
        /// Each case assigns numero and reads it back: ten digits give (514) 555-1234, a leading 1
        /// adds "1-", text with no number gives "".
        /// </summary>
        [Theory]
        [InlineData("514.555.1234", "(514) 555-1234")]
        [InlineData("15145551234", "1-(514) 555-1234")]
        [InlineData("1-(514) 555-1234", "1-(514) 555-1234")]
        [InlineData("514 555-1234", "(514) 555-1234")]
        [InlineData("(514) 555-1234", "(514) 555-1234")]
        [InlineData("inconnu", "")]
        public void NumeroIsShownInDisplayForm(string stored, string shown)
        {
            Assert.Equal(shown, new Telephone { numero = stored }.numero);
        }

        [Fact]
        public void PosteKeepsOnlyDigits()
        {
            // Only the digits are kept, so "p. 12" reads back as "12".
            Assert.Equal("12", new Telephone { poste = "p. 12" }.poste);
        }
    }

    public class AdresseTests
    {
        static Adresse Laval(string adresse2)
        {
            // Ville, Province and Pays are set as plain objects, so ToString is tested with no
            // context at all.
            return new Adresse
            {
                adresse1 = "12 rue A", adresse2 = adresse2, codepostal = "H7N 1A1",
                Ville = new Ville { ID = 2, nom = "Laval" }, Province = new Province { ID = 1, nom = "Québec" }, Pays = new Pays { ID = 1, nom = "Canada" }
            };
        }

        [Fact]
        public void ToStringLeavesOutAMissingAdresse2()
        {
            // adresse2 follows adresse1 after a space; a null adresse2 drops that part, with no
            // extra space.
            Assert.Equal("12 rue A app 3, Laval (Québec), Canada, H7N 1A1", Laval("app 3").ToString());
            Assert.Equal("12 rue A, Laval (Québec), Canada, H7N 1A1", Laval(null).ToString());
        }

        [Fact]
        public void CodepostalMustBeUpperCaseWithASpace()
        {
            var results = new List<ValidationResult>();
            // MemberName chooses whose attributes TryValidateProperty checks. The results list is
            // shared, so the valid first call must add nothing for Single to find the one message.
            var context = new ValidationContext(new Adresse(), null, null) { MemberName = "codepostal" };

            Assert.True(Validator.TryValidateProperty("H2X 1Y4", context, results));
            Assert.False(Validator.TryValidateProperty("h2x1y4", context, results));
            Assert.Equal("Format invalide.", results.Single().ErrorMessage);
        }
    }

    public class FixupTests
    {
        [Fact]
        public void ASitesOrganisationAndItsKeyStayMatched()
        {
            var org = new Organisation { ID = 7 };
            var pavillon = new OrgPavillon { Organisation = org };

            // Setting Organisation copied its ID 7 into the key and added the site to
            // org.OrgPavillon.
            Assert.Equal(7, pavillon.OrganisationID);
            Assert.Contains(pavillon, org.OrgPavillon);

            // 8 differs from the reference's ID 7, so the key setter drops the reference and the
            // site leaves the collection.
            pavillon.OrganisationID = 8;

            Assert.Null(pavillon.Organisation);
            Assert.Empty(org.OrgPavillon);
        }
    }

    public class MockTests
    {
        [Fact]
        public void AMockKeepsWhatIsAddedAndAnswersLinq()
        {
            // Each mock keeps its own objects in memory, so a second mock starts with no Villes.
            var mock = new solrilio_ctEntitiesMock();
            mock.Villes.AddObject(new Ville { ID = 1, nom = "Laval" });
            mock.Villes.AddObject(new Ville { ID = 2, nom = "Montréal" });

            Assert.Equal("Montréal", mock.Villes.Single(v => v.ID == 2).nom);
            Assert.Empty(new solrilio_ctEntitiesMock().Villes);
        }
    }

    public class ResourceTests
    {
        [Fact]
        public void EachResourceClassReadsItsStrings()
        {
            Assert.Equal("Cliquez POST pour sauvegarder les changements", TelerikMvcApplication1.Resources.Tooltips.Adresse_Edit_note);
            // Through global:: and the resources alias, the same class name reads the short label
            // from one assembly and the full text from the other.
            Assert.Equal("Nb emp.", global::Solrilio.Resources.Display.nb_employes);
            Assert.Equal("Nombre d'employés de l'organisation", resources::Solrilio.Resources.Display.nb_employes);
        }
    }
}
