-- Schema and starting data of Solrilio's database (context solrilioEntities).
-- README's start command makes App_Data/solrilio.db from it when that file is absent.
CREATE TABLE [Region] ([ID] int PRIMARY KEY, [nom] nvarchar, [description] nvarchar, [ProvinceID] int);
CREATE TABLE [Ville] ([ID] int PRIMARY KEY, [nom] nvarchar, [description] nvarchar, [RegionID] int);
-- ID is given by the database: the row number of the new row.
CREATE TRIGGER [Ville_ID] AFTER INSERT ON [Ville] WHEN NEW.[ID] IS NULL BEGIN UPDATE [Ville] SET [ID] = NEW.rowid WHERE rowid = NEW.rowid; END;

INSERT INTO [Region] VALUES (1, 'Montréal', 'Île de Montréal', 1), (2, 'Laval', 'Île Jésus', 1), (3, 'Capitale-Nationale', 'Québec et ses environs', 1);
INSERT INTO [Ville] VALUES (1, 'Montréal', 'Métropole', 1), (2, 'Laval', NULL, 2);
