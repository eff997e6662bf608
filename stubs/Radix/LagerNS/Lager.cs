/*
 * Stand-in for the ERP server's stock service (Lager), working on RadixStore: configured depot,
 * location and template, stock per article, serial, depot and location, main locations, and
 * bookings that move stock from one location to another.
 */
namespace Pocket.ACS.Radix.LagerNS
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml.Linq;

	public class Lager
	{
		/// <summary>
		/// The depot that the configuration key names, with a failed Result when there is none.
		/// </summary>
		public Depot GetDepotAusKonfig(string key)
		{
			XElement row = RadixStore.Find("Depot", "Depotid", RadixStore.Konfiguration(key, "Depot"));
			if (row == null)
			{
				return new Depot { Result = new ServiceResult { ResultOK = false, Exceptionmessage = "Depot " + key + " nicht konfiguriert" } };
			}
			return DepotAus(row);
		}

		public ServiceResult GetStellplatzAusKonfig(string key, out Stellplatz stellplatz)
		{
			stellplatz = StellplatzAus(RadixStore.Find("Stellplatz", "Stplid", RadixStore.Konfiguration(key, "Stellplatz")));
			return Ergebnis(stellplatz != null, "Stellplatz " + key + " nicht konfiguriert");
		}

		public ServiceResult GetLagerschabloneAusKonfig(string key, out Lagerschablone lagerschablone)
		{
			string lagerschabid = RadixStore.Konfiguration(key, "Lagerschablone");
			lagerschablone = lagerschabid == null ? null : new Lagerschablone { Lagerschabid = lagerschabid };
			return Ergebnis(lagerschablone != null, "Lagerschablone " + key + " nicht konfiguriert");
		}

		/// <summary>
		/// The quantity of the article (of the serial, when one is given) lying at the location.
		/// </summary>
		public ServiceResult GetPDAGesamtMengeVorschlag(string stplid, string artid, string snid, bool verfuegbar, bool verfuegbarSpecified, out double menge, out bool mengeSpecified)
		{
			menge = Summe(artid, snid, null, stplid);
			mengeSpecified = true;
			return Ergebnis(true, null);
		}

		/// <summary>
		/// The article's main location in the depot; none is a null answer, not an error.
		/// </summary>
		public ServiceResult GetArtikeldepotdaten(string artid, string depotid, out Artikeldepotdaten artikeldepotdaten)
		{
			XElement row = RadixStore.Rows("Artikeldepotdaten").FirstOrDefault(r => (string)r.Attribute("Artid") == artid && (string)r.Attribute("Depotid") == depotid);
			artikeldepotdaten = row == null ? null : new Artikeldepotdaten { Stellplatz = StellplatzAus(RadixStore.Find("Stellplatz", "Stplid", (string)row.Attribute("Stplid"))) };
			return Ergebnis(true, null);
		}

		/// <summary>
		/// The stock per depot and location; the goods-receipt location only when the filter asks
		/// for it, negative stock only when it asks for that.
		/// </summary>
		public ServiceResult GetArtikelSNBestand(BestandsFilter filter, out ArtSNBestand[] bestaende)
		{
			string stplidWareneingang = RadixStore.Konfiguration("WARENEINGANG", "Stellplatz");
			bestaende = Bestand(filter.ArtID, filter.SnID, null, null)
				.Where(r => filter.WareneingangBeruecksichtigen || (string)r.Attribute("Stplid") != stplidWareneingang)
				.GroupBy(r => new { Depotid = (string)r.Attribute("Depotid"), Stplid = (string)r.Attribute("Stplid") })
				.Select(g => new ArtSNBestand
				{
					DepotID = g.Key.Depotid,
					DepotKode = (string)RadixStore.Find("Depot", "Depotid", g.Key.Depotid).Attribute("Depotkode"),
					Stellplatz = StellplatzAus(RadixStore.Find("Stellplatz", "Stplid", g.Key.Stplid)),
					Bestand = g.Sum(r => (double)r.Attribute("Menge"))
				})
				.Where(b => b.Bestand > 0 || (filter.NegativeBeruecksichtigen && b.Bestand < 0))
				.ToArray();
			return Ergebnis(true, null);
		}

		public ServiceResult GetArtikelLagermenge(string artid, string depotid, string stplid, out Artikellagermenge artikellagermenge)
		{
			artikellagermenge = new Artikellagermenge { Menge = Summe(artid, null, depotid, stplid) };
			return Ergebnis(true, null);
		}

		public ServiceResult GetSeriennummerLagermengeVerfuegbar(string snid, string depotid, string stplid, bool verfuegbar, bool verfuegbarSpecified, out Seriennummerlagermenge seriennummerlagermenge)
		{
			seriennummerlagermenge = new Seriennummerlagermenge { Menge = Summe(null, snid, depotid, stplid) };
			return Ergebnis(true, null);
		}

		/// <summary>
		/// Moves the quantity from one depot and location to the other.
		/// With KontrolleVerfuegbarkeit.Pruefen the source must hold the quantity.
		/// </summary>
		public ServiceResult CreateLagerbuchung(string artid, string charge, string snid, decimal menge, bool mengeSpecified,
			string depotidVon, string stplidVon, string depotidNach, string stplidNach, string lagerschabid, string beleg, string bemerkung,
			KontrolleVerfuegbarkeit kontrolle, bool kontrolleSpecified, UserContext userContext, out Lagerbewegung lagerbewegung)
		{
			lagerbewegung = null;
			if (RadixStore.Find("Artikel", "Artid", artid) == null)
			{
				return Ergebnis(false, "Artikel " + artid + " nicht gefunden");
			}
			if (kontrolle == KontrolleVerfuegbarkeit.Pruefen && Summe(artid, snid, depotidVon, stplidVon) < (double)menge)
			{
				return Ergebnis(false, "Menge am Stellplatz nicht verfügbar");
			}
			XElement von = BestandZeile(artid, snid, depotidVon, stplidVon);
			XElement nach = BestandZeile(artid, snid, depotidNach, stplidNach);
			von.SetAttributeValue("Menge", (double)von.Attribute("Menge") - (double)menge);
			nach.SetAttributeValue("Menge", (double)nach.Attribute("Menge") + (double)menge);

			lagerbewegung = new Lagerbewegung { Lagbewid = Guid.NewGuid().ToString() };
			return Ergebnis(true, null);
		}

		internal static Depot DepotAus(XElement row)
		{
			return new Depot
			{
				Depotid = (string)row.Attribute("Depotid"),
				Depotkode = (string)row.Attribute("Depotkode"),
				Depotsummejestellplatz = (int)row.Attribute("Depotsummejestellplatz"),
				Result = new ServiceResult { ResultOK = true }
			};
		}

		internal static Stellplatz StellplatzAus(XElement row)
		{
			return row == null ? null : new Stellplatz { Stplid = (string)row.Attribute("Stplid"), Stplkode = (string)row.Attribute("Stplkode"), Depotid = (string)row.Attribute("Depotid") };
		}

		internal static Artikel ArtikelAus(XElement row)
		{
			return new Artikel
			{
				Artid = (string)row.Attribute("Artid"),
				Artkode = (string)row.Attribute("Artkode"),
				Artseriennummer = (int)row.Attribute("Artseriennummer"),
				Artlagerbewegung = (int)row.Attribute("Artlagerbewegung")
			};
		}

		private static ServiceResult Ergebnis(bool ok, string meldung)
		{
			return new ServiceResult { ResultOK = ok, Exceptionmessage = ok ? null : meldung };
		}

		/// <summary>
		/// The stock rows; an empty or null ID matches every row.
		/// </summary>
		private static IEnumerable<XElement> Bestand(string artid, string snid, string depotid, string stplid)
		{
			return RadixStore.Rows("Bestand").Where(r => Passt(r, "Artid", artid) && Passt(r, "Snid", snid) && Passt(r, "Depotid", depotid) && Passt(r, "Stplid", stplid));
		}

		private static bool Passt(XElement row, string column, string id)
		{
			return string.IsNullOrEmpty(id) || (string)row.Attribute(column) == id;
		}

		private static double Summe(string artid, string snid, string depotid, string stplid)
		{
			return Bestand(artid, snid, depotid, stplid).Sum(r => (double)r.Attribute("Menge"));
		}

		/// <summary>
		/// The one stock row of exactly this article, serial, depot and location, added when new.
		/// </summary>
		internal static XElement BestandZeile(string artid, string snid, string depotid, string stplid)
		{
			XElement row = RadixStore.Rows("Bestand").FirstOrDefault(r => (string)r.Attribute("Artid") == artid && (string)r.Attribute("Snid") == (snid ?? "")
				&& (string)r.Attribute("Depotid") == depotid && (string)r.Attribute("Stplid") == (stplid ?? ""));
			if (row == null)
			{
				row = new XElement("Bestand", new XAttribute("Artid", artid), new XAttribute("Snid", snid ?? ""), new XAttribute("Depotid", depotid),
					new XAttribute("Stplid", stplid ?? ""), new XAttribute("Menge", 0));
				RadixStore.Add(row);
			}
			return row;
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
