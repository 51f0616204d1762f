namespace TelerikMvcApplication1.Models
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Data.Objects.DataClasses;
	
    public interface IphareEntities
    {
   	    IObjectSet<Adresse> Adresses { get; }
   	    IObjectSet<Client> Clients { get; }
   	    IObjectSet<Individu> Individus { get; }
   	    IObjectSet<Organisation> Organisations { get; }
   	    IObjectSet<Telephone> Telephones { get; }
   	    IObjectSet<OrgTelephone> OrgTelephones { get; }
   	    IObjectSet<OrgPavillon> OrgPavillons { get; }

    }
}
namespace TelerikMvcApplication1.Models
{
    using System.Data.Objects;
    using System.Data.EntityClient;
    using System.Data.Objects.DataClasses;
	
    public interface Iphare_ctEntities
    {
   	    IObjectSet<Commentaire> Commentaires { get; }
   	    IObjectSet<Pays> Pays { get; }
   	    IObjectSet<Province> Provinces { get; }
   	    IObjectSet<Region> Regions { get; }
   	    IObjectSet<Ville> Villes { get; }
   	    IObjectSet<TypeOrg> TypeOrgs { get; }
   	    IObjectSet<SecteurOrg> SecteurOrgs { get; }
   	    IObjectSet<TypeTel> TypeTels { get; }
   	    IObjectSet<OrgCategorie> OrgCategories { get; }
   	    IObjectSet<OrgDepartement> OrgDepartements { get; }
   	    IObjectSet<OrgPoste> OrgPostes { get; }

    }
}
