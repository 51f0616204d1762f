-- Schema and starting data of the solrilio database (both contexts: solrilioEntities and solrilio_ctEntities).
-- README's start command makes App_Data/solrilio.db from it when that file is absent.
CREATE TABLE [Adresse] ([ID] int PRIMARY KEY, [adresse1] nvarchar, [adresse2] nvarchar, [codepostal] nvarchar, [VilleID] int, [RegionID] int, [ProvinceID] int, [PaysID] int);
CREATE TABLE [Client] ([BaseID] int PRIMARY KEY, [OrganisationID] int, [isIndividu] bit NOT NULL, [AdresseFacturationID] int);
CREATE TABLE [Individu] ([ID] int PRIMARY KEY, [ClientID] int NOT NULL, [nom] nvarchar, [prenom] nvarchar, [naissance] datetime, [sexe] bit, [AdresseID] int);
CREATE TABLE [Organisation] ([ID] int PRIMARY KEY, [ClientID] int NOT NULL, [nom] nvarchar, [noSC] nvarchar, [permetCQ] bit NOT NULL, [note] nvarchar, [AdressePrincipaleID] int, [inactif] bit NOT NULL, [TypeOrgID] int, [SecteurOrgID] int);
CREATE TABLE [Telephone] ([ID] int PRIMARY KEY, [numero] nvarchar, [poste] nvarchar, [TypeTelID] int);
CREATE TABLE [OrgTelephone] ([ID] int PRIMARY KEY, [OrganisationID] int, [TelephoneID] int, [description] nvarchar, [PavillonID] int);
CREATE TABLE [OrgPavillon] ([ID] int PRIMARY KEY, [OrganisationID] int, [nom] nvarchar, [nb_employes] int, [AdresseID] int, [inactif] bit NOT NULL);
CREATE TABLE [Commentaire] ([ID] int PRIMARY KEY, [message] nvarchar, [date] datetime, [nom] nvarchar, [url] nvarchar, [url_referent] nvarchar, [traitement_date] datetime, [traitement_etat] nvarchar, [traitement_message] nvarchar);
CREATE TABLE [Pays] ([ID] int PRIMARY KEY, [nom] nvarchar, [nomDiv1] nvarchar);
CREATE TABLE [Province] ([ID] int PRIMARY KEY, [nom] nvarchar, [PaysID] int NOT NULL);
CREATE TABLE [Region] ([ID] int PRIMARY KEY, [nom] nvarchar, [ProvinceID] int NOT NULL);
CREATE TABLE [Ville] ([ID] int PRIMARY KEY, [nom] nvarchar, [RegionID] int NOT NULL);
CREATE TABLE [TypeOrg] ([ID] int PRIMARY KEY, [nom] nvarchar, [inactif] bit NOT NULL);
CREATE TABLE [SecteurOrg] ([ID] int PRIMARY KEY, [nom] nvarchar, [inactif] bit NOT NULL);
CREATE TABLE [TypeTel] ([ID] int PRIMARY KEY, [nom] nvarchar, [inactif] bit NOT NULL);
CREATE TABLE [OrgCategorie] ([ID] int PRIMARY KEY, [OrganisationID] int, [nom] nvarchar, [inactif] bit NOT NULL);
CREATE TABLE [OrgDepartement] ([ID] int PRIMARY KEY, [OrganisationID] nvarchar, [nom] nvarchar, [inactif] bit NOT NULL);
CREATE TABLE [OrgPoste] ([ID] int PRIMARY KEY, [OrganisationID] int, [nom] nvarchar, [inactif] bit NOT NULL);
CREATE TABLE [SolrilioProperties] ([Table] nvarchar NOT NULL, [Champ] nvarchar, [PropName] nvarchar NOT NULL, [PropValue] nvarchar);

INSERT INTO [Pays] VALUES (1, 'Canada', 'Province'), (2, 'France', 'Région');
INSERT INTO [Province] VALUES (1, 'Québec', 1), (2, 'Ontario', 1), (3, 'Île-de-France', 2);
INSERT INTO [Region] VALUES (1, 'Montréal', 1), (2, 'Laval', 1), (3, 'Capitale-Nationale', 1), (4, 'Ottawa', 2), (5, 'Paris', 3);
INSERT INTO [Ville] VALUES (1, 'Montréal', 1), (2, 'Laval', 2), (3, 'Québec', 3), (4, 'Ottawa', 4), (5, 'Paris', 5);
INSERT INTO [TypeOrg] VALUES (1, 'Entreprise', 0), (2, 'Organisme sans but lucratif', 0), (3, 'Administration publique', 0);
INSERT INTO [SecteurOrg] VALUES (1, 'Commerce', 0), (2, 'Santé', 0), (3, 'Éducation', 0);
INSERT INTO [TypeTel] VALUES (1, 'Bureau', 0), (2, 'Cellulaire', 0), (3, 'Télécopieur', 0);
INSERT INTO [SolrilioProperties] VALUES ('Adresse', NULL, 'Filters', 'codepostal,VilleID'), ('Organisation', NULL, 'Filters', 'nom'),
    ('Adresse', 'codepostal', 'Format', 'A9A 9A9');

INSERT INTO [Adresse] VALUES (1, '1234 rue Sherbrooke Ouest', NULL, 'H3G 1H6', 1, 1, 1, 1),
    (2, '500 boulevard Saint-Martin', 'bureau 200', 'H7M 3Y2', 2, 2, 1, 1);
INSERT INTO [Client] VALUES (1, 1, 0, 2), (2, 2, 0, NULL);
INSERT INTO [Organisation] VALUES (1, 1, 'Solrilio inc.', 'SC-001', 1, NULL, 1, 0, 1, 1),
    (2, 2, 'Centre communautaire de Laval', NULL, 0, NULL, NULL, 0, 2, 2);
INSERT INTO [Telephone] VALUES (1, '5145551234', NULL, 1), (2, '4505559876', '12', 2);
INSERT INTO [OrgTelephone] VALUES (1, 1, 1, 'Réception', NULL), (2, 1, 2, 'Ventes', NULL);
INSERT INTO [OrgPavillon] VALUES (1, 1, 'Pavillon principal', 25, 1, 0), (2, 1, 'Entrepôt', 5, 2, 0);
