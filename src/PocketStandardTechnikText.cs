/*
 * Supplies the app's interface texts as static strings, adding to the ACSText set. Initializiation
 * first lets the base class run, then fills every field here in German for "DE", Italian for "IT"
 * and English for any other code. Because the fields are static, one call changes the texts for
 * every screen that reads them afterwards. Captions already copied onto controls keep their old
 * wording.
 */
namespace PocketStandard
{
	using Pocket.ACS.Radix;

	/// <summary>
	/// An instance method writes these static fields, so a call on any instance changes what all
	/// readers see. Until a call runs, every field here is null.
	/// </summary>
	public class PocketStandardTechnikText : ACSText
	{
		public static string BarcodeAnzeigen;
		public static string Kommissionierung;
		public static string Ladeliste;
		public static string MengeZuKommissionieren;
		public static string Kommissioniert;
		/// <summary>
		/// Differenz is the prompt under the grid in fLadelisteDifferenzen, and
		/// LadelisteDifferenzen is that dialog's title.
		/// </summary>
		public static string Differenz;
		public static string LadelisteDifferenzen;
		public static string ScanLadeliste;

		public static string Ende;
		public static string WeiterFunktionen;

		public static string ArtikelFalsch;
		public static string ArtikelFalschWeiter;
		public static string StellplatzFalschWeiter;
		public static string MengeGroesserMengeLadelisteWeiter;
		public static string MengeGroesserMengeLadeliste;
		public static string Menge0AbfrageWeiter;
		public static string MengeUngleich0;
		public static string MengeAufStellplatzNichtAusreichend;

		public static string Abgeschlossen;
		public static string Ausliefern;

		/// <summary>
		/// Gebucht heads the booked-quantity column in fLadelisteDifferenzen.
		/// </summary>
		public static string Gebucht;
		public static string DatenGespeichert;
		public static string DatumUngueltig;

		public static string Gewicht;
		public static string GewichtEingeben;

		public static string ZuweisungBarcode;
		public static string Zuweisen;
		public static string BarcodeEingeben;
		public static string BarcodeZugeordnet;

		public static string  LagerschabloneWareneingangNichtGefunden;
		public static string  StellplatzWareneingangNichtGefunden;

		public static string  AnzahlKolli;

		public static string  BenutzerEinfuegen;
		public static string  Passwort;

		public static string  ArtikelInfo;

		public static string  Beenden;

		public static string StellplatzKurz;

		public static string EingDat;

		public static string  StandarddepotInUserConfigNichtGesetzt;

		public static string  Wareneingang;
		public static string  DepotEingeben;
		public static string  StellplatzEingeben;

		/// <summary>
		/// These captions are named after the transfer switches in PocketStandardTechnikSettings.
		/// </summary>
		public static string  UmbuchungAuslieferung;
		public static string  UmbuchungStellplatzVonHauptVorschlagen;
		public static string  UmbuchungStellplatzNachFuerNaechsteBuchungLeeren;

		public static string  ArtikelinfoWEberuecksichtigen;

        public static string OffeneLadelisten;
        public static string Auswahl;
        public static string Zurueck;


		/// <summary>
		/// The language code is compared exactly, with case, so "de", "It" or a code with a
		/// trailing space gets English, and so does null. Every branch must assign every field. A
		/// field left out of one branch keeps the previous language's text, or stays null on the
		/// first call. For example, Initializiation("IT") followed by Initializiation("EN") turns
		/// Kommissionierung from "Commissioni" into "Consignment".
		/// </summary>
		public override void Initializiation(string inLanguage)
		{
			// The base call comes first and handles the texts declared in ACSText. This override
			// only fills the fields declared here.
			base.Initializiation(inLanguage);

			if(inLanguage=="DE")
			{
				// The German texts match the design-time captions of fLadelisteDifferenzen;
				// Differenz, for example, equals its label text.
				BarcodeAnzeigen = "Barcode anzeigen";
				Kommissionierung = "Kommissionierung";
				Ladeliste = "Ladeliste";
				MengeZuKommissionieren = "Menge zu komm.";
				Kommissioniert = "Komm.";
				Differenz = "Menge <> Menge Ladeliste. Weiter?";
				LadelisteDifferenzen = "Ladeliste Differenzen";
				ScanLadeliste = "Scan Ladeliste";

				Ende = "Ende";
				WeiterFunktionen = "Weitere Funktionen ->";

				// Texts whose names end in Weiter are phrased as yes/no questions. Their plain
				// counterparts are statements.
				ArtikelFalschWeiter = "Falscher Artikel gescannt. Trotzdem Weiter?";
				ArtikelFalsch = "Falscher Artikel";
				StellplatzFalschWeiter = "Stellplatz stimmt nicht überein. Weiter?";
				MengeGroesserMengeLadelisteWeiter = "Menge > Menge von Ladeliste. Trotzdem weiter?";
				MengeGroesserMengeLadeliste = "Menge größer als Menge auf Ladeliste";
				Menge0AbfrageWeiter = "Menge ist 0. Trotzdem weiter?";
				MengeUngleich0 = "Menge muss ungleich 0 sein";
				MengeAufStellplatzNichtAusreichend = "Menge auf Stellplatz nicht ausreichend";

				Abgeschlossen = "Abgeschlossen";
				Ausliefern = "Ausliefern";

				Gebucht = "Gebucht";
				DatenGespeichert = "Daten erfolgreich gespeichert";
				DatumUngueltig = "Datum ist nicht gültig";

				Gewicht = "Gewicht";
				GewichtEingeben = "Gewicht eingeben!";

				ZuweisungBarcode = "Zuweisung Barcode";
				Zuweisen = "Zuweisen";
				BarcodeEingeben = "Barcode eingeben";
				BarcodeZugeordnet = "Barcode zugeordnet Artikel";

				LagerschabloneWareneingangNichtGefunden = "Lagerschablone für Wareneingang nicht gefunden";
				StellplatzWareneingangNichtGefunden = "Stellplatz Wareneingang nicht definiert";

				AnzahlKolli = "Anzahl Kolli";

				BenutzerEinfuegen = "Benutzer einfügen";
				Passwort = "Passwort";

				ArtikelInfo = "Artikel-Info";

				Beenden = "Beenden";

				// StellplatzKurz and EingDat are abbreviations in every language, so replacement
				// texts should stay just as short.
				StellplatzKurz = "Stellpl.";
				EingDat = "Eing.Dat.";

				// The message names the file user.config literally, and it is left untranslated in
				// all three languages.
				StandarddepotInUserConfigNichtGesetzt = "Standarddepot in user.config nicht gesetzt";

				Wareneingang = "Wareneingang";
				DepotEingeben = "Depot eingeben";
				StellplatzEingeben = "Stellplatz eingeben";

				UmbuchungAuslieferung = "Umbuchung bei Auslieferung";
				UmbuchungStellplatzVonHauptVorschlagen = "Umbuchung: Quellstellplatz vorschl.";
				UmbuchungStellplatzNachFuerNaechsteBuchungLeeren = "Umbuchung: Zielstellplatz leeren";

				ArtikelinfoWEberuecksichtigen = "Artikelinfo: WE berücksichtigen";

                // A new field needs an assignment in all three branches, as these last three have.
                OffeneLadelisten = "Offene Ladelisten";
                Auswahl = "Auswahl";
                Zurueck = "Zurück";
            }
else if(inLanguage=="IT")
{
				// Italian texts, chosen only for the exact code "IT". Ladeliste and related texts
				// use the word "packinglist" here.
				BarcodeAnzeigen = "Mostra codice a barre";
				Kommissionierung = "Commissioni";
				Ladeliste = "Packinglist";
				MengeZuKommissionieren = "Quantità da comm.";
				Kommissioniert = "Comm.";
				Differenz = "Quantità <> Quantità packinglist. Avanti?";
				LadelisteDifferenzen = "Quantità differenti";
				ScanLadeliste = "Scan Packinglist";

				Ende = "Fine";
				WeiterFunktionen = "Funzioni addizionali ->";

				ArtikelFalschWeiter = "Scansionato articolo sbagliato. Continuare?";
				ArtikelFalsch = "Articolo sbagliato!";
				StellplatzFalschWeiter = "Ubicazione non corrispondente all'ordine. Continuare?";
				MengeGroesserMengeLadelisteWeiter = "Quantità > quantità packinglist. Continuare?";
				MengeGroesserMengeLadeliste = "Quantità maggiore della quantità della packinglist";
				Menge0AbfrageWeiter = "Quantità è 0. Continuare?";
				MengeUngleich0 = "Quantità non deve essere 0";
				MengeAufStellplatzNichtAusreichend = "Quantità dell'ubicazione non sufficiente";

				Abgeschlossen = "Concluso";
				Ausliefern = "Consegnare";

				Gebucht = "Prenotato";
				DatenGespeichert = "Salvataggio dati ok";
				DatumUngueltig = "Data non valido";

				Gewicht = "Peso";
				GewichtEingeben = "Inseriere peso!";

				ZuweisungBarcode = "Assegnazione barcode";
				Zuweisen = "Assegnazione";
				BarcodeEingeben = "Inserire barcode";
				BarcodeZugeordnet = "Barcode associato all'articolo";

				LagerschabloneWareneingangNichtGefunden = "Causale di magazzino per carico merce non trovata";
				StellplatzWareneingangNichtGefunden = "Ubicazione carico merce non definita";

				AnzahlKolli = "Numero colli";

				BenutzerEinfuegen = "Inserire utente";
				Passwort = "Password";

				ArtikelInfo = "Informazioni articolo";

				Beenden = "Termina";

				StellplatzKurz = "Ubic.";
				EingDat = "Data carico";

				StandarddepotInUserConfigNichtGesetzt = "Deposito standard non è impostato in user.config";

				Wareneingang = "Carico merce";
				DepotEingeben = "Inserire doposito";
				StellplatzEingeben = "Inserire ubicazione";

				UmbuchungAuslieferung = "Trasf. quando consegna packing list";
				UmbuchungStellplatzVonHauptVorschlagen = "Trasferimento: suggerisci ubic.iniziale";
				UmbuchungStellplatzNachFuerNaechsteBuchungLeeren = "Trasferimento: cancella ubic.finale";

				ArtikelinfoWEberuecksichtigen = "Info articolo: vis. carico merce";

                OffeneLadelisten = "Packinglist aperti";
                Auswahl = "Selezione";
                Zurueck = "Indietro";
            }
else
{
				// English texts, used for any code other than "DE" or "IT", including empty or
				// null. Ende and Beenden both become "End" here.
				BarcodeAnzeigen = "Show barcode";
				Kommissionierung = "Consignment";
				Ladeliste = "Packinglist";
				MengeZuKommissionieren  = "Quantity to cons.";
				Kommissioniert = "Cons.";
				Differenz = "Quantity <> Packinglist quantity. Go on?";
				LadelisteDifferenzen = "Different quantity";
				ScanLadeliste = "Scan Packinglist";

				Ende = "End";
				WeiterFunktionen = "Additional functions ->";

				ArtikelFalschWeiter = "Wrong article scanned. Go on?";
				ArtikelFalsch = "Wrong article!";
				StellplatzFalschWeiter = "Storing pos. does not match order. Go on?";
				MengeGroesserMengeLadelisteWeiter = "Quantity > packinglist quantity. Go on anyway?";
				MengeGroesserMengeLadeliste = "Quantity bigger than packinglist quantity";
				Menge0AbfrageWeiter = "Quantity is 0. Go on anyway?";
				MengeUngleich0 = "Quantity must not be 0";
				MengeAufStellplatzNichtAusreichend = "Storing pos. quantity not sufficient";

				Abgeschlossen = "Closed";
				Ausliefern = "To deliver";

				Gebucht = "Booked";
				DatenGespeichert = "Data saved correctly";
				DatumUngueltig = "Date is not valid";

				Gewicht = "Weight";
				GewichtEingeben = "Insert weight!";

				ZuweisungBarcode = "Barcode assignment";
				Zuweisen = "Assignment";
				BarcodeEingeben = "Insert barcode";
				BarcodeZugeordnet = "Barcode assigned to article";

				LagerschabloneWareneingangNichtGefunden = "Stock template for incoming material not found";
				StellplatzWareneingangNichtGefunden = "Storing position for incoming material not defined";

				AnzahlKolli = "Number of packages";

				BenutzerEinfuegen = "Insert user";
				Passwort = "Password";

				ArtikelInfo = "Article info";

				Beenden = "End";

				StellplatzKurz = "Stor.pos.";
				EingDat = "Inco.date";

				StandarddepotInUserConfigNichtGesetzt = "Standard depot ist not set in user.config";

				Wareneingang = "Material income";
				DepotEingeben = "Insert depot";
				StellplatzEingeben = "Insert storing position";

				UmbuchungAuslieferung = "Transfer when delivering packing list";
				UmbuchungStellplatzVonHauptVorschlagen = "Transfer: suggest begin storing pos.";
				UmbuchungStellplatzNachFuerNaechsteBuchungLeeren = "Transfer: clear fine storing pos.";

				ArtikelinfoWEberuecksichtigen = "Articleinfo: show incoming store.";

                // These closing assignments complete the English set, so every field declared
                // above has a value after any call.
                OffeneLadelisten = "Open packinglist";
                Auswahl = "Select";
                Zurueck = "Back";
            }
        }
	}
}
