/*
 * Stand-in for the ERP server's stock service (Lager), working on RadixStore. Members that only
 * goods receipt, transfers and picking call throw NotImplementedException until their issue lands.
 */
namespace Pocket.ACS.Radix.LagerNS
{
	using System;
	using System.Xml.Linq;

	public class Lager
	{
		/// <summary>
		/// The depot that the configuration key names, with a failed Result when there is none.
		/// </summary>
		public Depot GetDepotAusKonfig(string key)
		{
			XElement row = RadixStore.Find("Depot", "Depotid", RadixStore.Konfiguration(key));
			if (row == null)
			{
				return new Depot { Result = new ServiceResult { ResultOK = false, Exceptionmessage = "Depot " + key + " nicht konfiguriert" } };
			}
			return new Depot
			{
				Depotid = (string)row.Attribute("Depotid"),
				Depotkode = (string)row.Attribute("Depotkode"),
				Depotsummejestellplatz = (int)row.Attribute("Depotsummejestellplatz"),
				Result = new ServiceResult { ResultOK = true }
			};
		}

		public ServiceResult GetStellplatzAusKonfig(string key, out Stellplatz stellplatz)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetLagerschabloneAusKonfig(string key, out Lagerschablone lagerschablone)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetPDAGesamtMengeVorschlag(string stplid, string artid, string snid, bool verfuegbar, bool verfuegbarSpecified, out double menge, out bool mengeSpecified)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetArtikeldepotdaten(string artid, string depotid, out Artikeldepotdaten artikeldepotdaten)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetArtikelSNBestand(BestandsFilter filter, out ArtSNBestand[] bestaende)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetArtikelLagermenge(string artid, string depotid, string stplid, out Artikellagermenge artikellagermenge)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetSeriennummerLagermengeVerfuegbar(string snid, string depotid, string stplid, bool verfuegbar, bool verfuegbarSpecified, out Seriennummerlagermenge seriennummerlagermenge)
		{
			throw new NotImplementedException();
		}

		public ServiceResult CreateLagerbuchung(string artid, string charge, string snid, decimal menge, bool mengeSpecified,
			string depotidVon, string stplidVon, string depotidNach, string stplidNach, string lagerschabid, string beleg, string bemerkung,
			KontrolleVerfuegbarkeit kontrolle, bool kontrolleSpecified, UserContext userContext, out Lagerbewegung lagerbewegung)
		{
			throw new NotImplementedException();
		}
	}

	public class ServiceResult : ServiceResultBase { }

	public class UserContext : IUserContext
	{
		public string UserID { get; set; }
	}

	public enum KontrolleVerfuegbarkeit
	{
		Pruefen,
		NichtPruefen
	}

	public class Depot
	{
		public string Depotid { get; set; }
		public string Depotkode { get; set; }
		public int Depotsummejestellplatz { get; set; }
		public ServiceResult Result { get; set; }
	}

	public class Stellplatz
	{
		public string Stplid { get; set; }
		public string Stplkode { get; set; }
		public string Depotid { get; set; }
	}

	public class Artikel
	{
		public string Artid { get; set; }
		public string Artkode { get; set; }
		public int Artseriennummer { get; set; }
		public int Artlagerbewegung { get; set; }
	}

	public class Seriennummer
	{
		public string Snid { get; set; }
		public string Snseriennummer { get; set; }
		public Artikel Artikel { get; set; }
	}

	public class Lagerschablone
	{
		public string Lagerschabid { get; set; }
	}

	public class Artikeldepotdaten
	{
		public Stellplatz Stellplatz { get; set; }
	}

	public class BestandsFilter
	{
		public string ArtID { get; set; }
		public string SnID { get; set; }
		public bool WareneingangBeruecksichtigen { get; set; }
		public bool WareneingangBeruecksichtigenSpecified { get; set; }
		public bool NegativeBeruecksichtigen { get; set; }
		public bool NegativeBeruecksichtigenSpecified { get; set; }
	}

	public class ArtSNBestand
	{
		public string DepotID { get; set; }
		public string DepotKode { get; set; }
		public Stellplatz Stellplatz { get; set; }
		public double Bestand { get; set; }
	}

	public class Artikellagermenge
	{
		public double Menge { get; set; }
	}

	public class Seriennummerlagermenge
	{
		public double Menge { get; set; }
	}

	public class Lagerbewegung
	{
		public string Lagbewid { get; set; }
	}
}
