/*
 * Stand-in for the framework's ACSText: the texts the framework's screens share, as static
 * strings. Initializiation fills them in German for "DE", Italian for "IT" and English for any
 * other code; PocketStandardTechnikText adds the program's own texts on top.
 */
namespace Pocket.ACS.Radix
{
	public class ACSText
	{
		public static string Menu;
		public static string Umbuchung;
		public static string UmbuchungEingang;
		public static string UmbuchungAusgang;
		public static string UmbuchungGespeichert;
		public static string Gespeichert;
		public static string StellplatzInfo;
		public static string Artikelinfo;
		public static string Inventar;
		public static string Bestellvorschlag;
		public static string Configuration;

		public static string InternerFehler;
		public static string ErrorMessage;

		public static string Artikel;
		public static string Seriennummer;
		public static string Stellplatz;
		public static string Von;
		public static string Nach;
		public static string Depot;
		public static string Menge;
		public static string Kode;
		public static string Datum;
		public static string User;
		public static string Kennwort;
		public static string Language;

		public static string Cancel;
		public static string Buchen;
		public static string Speichern;
		public static string GoOn;
		public static string Schliessen;
		public static string Anmelden;

		public static string ScanArtikel;
		public static string ScanSeriennummer;
		public static string ScanStellplatz;
		public static string ScanDepot;
		public static string MengeEingeben;
		public static string InventarKodeEingeben;
		public static string AnmeldungFalsch;

		// Messages of the scan helpers; {0} is the scanned text.
		public static string ArtikelNichtGefunden;
		public static string SeriennummerNichtGefunden;
		public static string StellplatzNichtGefunden;
		public static string DepotNichtGefunden;

		/// <summary>
		/// fConfig's language list holds Default, DE, IT and EN; Default stores an empty code.
		/// </summary>
		private static readonly string[] LanguageCodes = { "", "DE", "IT", "EN" };

		public static int SetLanguageIndex(string language)
		{
			int index = System.Array.IndexOf(LanguageCodes, language ?? "");
			return index < 0 ? 0 : index;
		}

		public static string SetLanguageConfig(int index)
		{
			return index > 0 && index < LanguageCodes.Length ? LanguageCodes[index] : "";
		}

		public virtual void Initializiation(string inLanguage)
		{
			if (inLanguage == "DE")
			{
				Menu = "Menü";
				Umbuchung = "Umbuchung";
				UmbuchungEingang = "Interner Eingang";
				UmbuchungAusgang = "Interner Ausgang";
				UmbuchungGespeichert = "Buchung gespeichert";
				Gespeichert = "Gespeichert";
				StellplatzInfo = "Stellplatz-Info";
				Artikelinfo = "Artikelinfo";
				Inventar = "Inventar";
				Bestellvorschlag = "Bestellvorschlag";
				Configuration = "Konfiguration";

				InternerFehler = "Interner Fehler";
				ErrorMessage = "Fehlermeldung";

				Artikel = "Artikel";
				Seriennummer = "Seriennummer";
				Stellplatz = "Stellplatz";
				Von = "Von";
				Nach = "Nach";
				Depot = "Depot";
				Menge = "Menge";
				Kode = "Kode";
				Datum = "Datum";
				User = "Benutzer";
				Kennwort = "Passwort";
				Language = "Sprache";

				Cancel = "Abbrechen";
				Buchen = "Buchen";
				Speichern = "Speichern";
				GoOn = "Weiter";
				Schliessen = "Schließen";
				Anmelden = "Anmelden";

				ScanArtikel = "Artikel scannen";
				ScanSeriennummer = "Seriennummer scannen";
				ScanStellplatz = "Stellplatz scannen";
				ScanDepot = "Depot scannen";
				MengeEingeben = "Menge eingeben";
				InventarKodeEingeben = "Inventarkode eingeben";
				AnmeldungFalsch = "Benutzer oder Passwort falsch";
				ArtikelNichtGefunden = "Artikel {0} nicht gefunden";
				SeriennummerNichtGefunden = "Seriennummer {0} nicht gefunden";
				StellplatzNichtGefunden = "Stellplatz {0} im Depot nicht gefunden";
				DepotNichtGefunden = "Depot {0} nicht gefunden";
			}
			else if (inLanguage == "IT")
			{
				Menu = "Menù";
				Umbuchung = "Trasferimento";
				UmbuchungEingang = "Entrata interna";
				UmbuchungAusgang = "Uscita interna";
				UmbuchungGespeichert = "Registrazione salvata";
				Gespeichert = "Salvato";
				StellplatzInfo = "Info ubicazione";
				Artikelinfo = "Info articolo";
				Inventar = "Inventario";
				Bestellvorschlag = "Proposta d'ordine";
				Configuration = "Configurazione";

				InternerFehler = "Errore interno";
				ErrorMessage = "Messaggio d'errore";

				Artikel = "Articolo";
				Seriennummer = "Numero di serie";
				Stellplatz = "Ubicazione";
				Von = "Da";
				Nach = "A";
				Depot = "Deposito";
				Menge = "Quantità";
				Kode = "Codice";
				Datum = "Data";
				User = "Utente";
				Kennwort = "Password";
				Language = "Lingua";

				Cancel = "Annulla";
				Buchen = "Registra";
				Speichern = "Salva";
				GoOn = "Avanti";
				Schliessen = "Chiudi";
				Anmelden = "Accedi";

				ScanArtikel = "Scansionare articolo";
				ScanSeriennummer = "Scansionare numero di serie";
				ScanStellplatz = "Scansionare ubicazione";
				ScanDepot = "Scansionare deposito";
				MengeEingeben = "Inserire quantità";
				InventarKodeEingeben = "Inserire codice inventario";
				AnmeldungFalsch = "Utente o password errati";
				ArtikelNichtGefunden = "Articolo {0} non trovato";
				SeriennummerNichtGefunden = "Numero di serie {0} non trovato";
				StellplatzNichtGefunden = "Ubicazione {0} non trovata nel deposito";
				DepotNichtGefunden = "Deposito {0} non trovato";
			}
			else
			{
				Menu = "Menu";
				Umbuchung = "Transfer";
				UmbuchungEingang = "Internal incoming";
				UmbuchungAusgang = "Internal outgoing";
				UmbuchungGespeichert = "Booking saved";
				Gespeichert = "Saved";
				StellplatzInfo = "Storing pos. info";
				Artikelinfo = "Article info";
				Inventar = "Inventory";
				Bestellvorschlag = "Order suggestion";
				Configuration = "Configuration";

				InternerFehler = "Internal error";
				ErrorMessage = "Error message";

				Artikel = "Article";
				Seriennummer = "Serial number";
				Stellplatz = "Storing pos.";
				Von = "From";
				Nach = "To";
				Depot = "Depot";
				Menge = "Quantity";
				Kode = "Code";
				Datum = "Date";
				User = "User";
				Kennwort = "Password";
				Language = "Language";

				Cancel = "Cancel";
				Buchen = "Book";
				Speichern = "Save";
				GoOn = "Go on";
				Schliessen = "Close";
				Anmelden = "Login";

				ScanArtikel = "Scan article";
				ScanSeriennummer = "Scan serial number";
				ScanStellplatz = "Scan storing pos.";
				ScanDepot = "Scan depot";
				MengeEingeben = "Insert quantity";
				InventarKodeEingeben = "Insert inventory code";
				AnmeldungFalsch = "Wrong user or password";
				ArtikelNichtGefunden = "Article {0} not found";
				SeriennummerNichtGefunden = "Serial number {0} not found";
				StellplatzNichtGefunden = "Storing pos. {0} not found in the depot";
				DepotNichtGefunden = "Depot {0} not found";
			}
		}
	}
}
