namespace TelerikMvcApplication1.Resources {
	[System.CodeDom.Compiler.GeneratedCode("Dispay.shared.tt", "1.0.0.0")]
	public static class NameDisplay {
		public const string description = "Description";
		public const string ID = "Identificateur";
		public const string nom = "Nom";
		public const string nomDiv1 = "Nom de la subdivision";
		public const string Region = "Région";
		public const string Pays = "Pays";
		public const string Province = "Province";
		public const string Ville = "Ville";
		public const string date = "Date";
		public const string message = "Message";
		public const string traitement_date = "Date du traitement";
		public const string traitement_message = "Détails";
		public const string traitement_etat = "État";
		public const string url = "Url";
		public const string url_referent = "Url Référent";
		public const string RegionID = "ID de Région";
		public const string ProvinceID = "ID de Province";
		public const string adresse2 = "Adresse 2";
		public const string adresse1 = "Adresse 1";
		public const string codepostal = "Code postal";
		public const string note = "Note";
		public const string VilleID = "ID de Ville";
		public const string Bouton_sauv = "Sauvegarder";
		public const string inactif = "Inactif(ive)";
		public const string Adresse = "Adresse";
		public const string permetCQ = "Contrôle de qualité";
		public const string Telephone = "Téléphone";
		public const string poste = "Poste";
		public const string Type = "Type";
		public const string AdressePrincipale = "Adresse Principale";
		public const string SecteurOrg = "Secteur d'activité";
		public const string TypeOrg = "Type d'organisation";
		public const string AdresseFacturationID = "Adresse de facturation";
		public const string noSC = "ID dans Simple Comptable";
		public const string nb_employes = "Nb emp.";
		public const string Organisation = "Organisation";
		public const string Organisation_nom = "Organisation";
	}
}
