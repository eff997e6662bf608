/*
 * Stand-in for the ERP server's sales service (Verkauf), working on RadixStore: loading lists
 * with their positions, picked quantities, differences, delivery (which can book the picked stock
 * out), packages and weight, and address-label print jobs.
 */
namespace Pocket.ACS.Radix.VerkaufNS
{
	using System;
	using System.Linq;
	using System.Xml.Linq;

	public class Verkauf
	{
		/// <summary>
		/// The open loading list with this ID (or key), with its positions when asked.
		/// </summary>
		public ServiceResult GetLadelisteByID(string vklfsID, string vklfskey, string language, int art, bool artSpecified, bool mitPositionen, bool mitPositionenSpecified, ref VkLadeliste ladeliste)
		{
			XElement row = RadixStore.Find("Ladeliste", "VklfsID", vklfsID) ?? RadixStore.Find("Ladeliste", "Vklfskey", vklfsID);
			if (row == null || (int)row.Attribute("Offen") == 0)
			{
				return Ergebnis(false, "Ladeliste " + vklfsID + (row == null ? " nicht gefunden" : " ist ausgeliefert"));
			}
			ladeliste = LadelisteAus(row, mitPositionen);
			return Ergebnis(true, null);
		}

		public ServiceResult GetOffeneLadelisten(ref VkLadeliste[] ladelisten)
		{
			ladelisten = RadixStore.Rows("Ladeliste").Where(r => (int)r.Attribute("Offen") == 1).Select(r => LadelisteAus(r, false)).ToArray();
			return Ergebnis(true, null);
		}

		/// <summary>
		/// Adds the picked quantity (in the article's unit) to the position and keeps the
		/// movement (location, serial) that delivery books out.
		/// </summary>
		public ServiceResult SetLadelistebewMengeStellplatzSeriennummer(string positionID, string vklfsstuid, string stplid, string artid, string snid, decimal menge, bool mengeSpecified, int anzahl, bool anzahlSpecified, string charge, UserContext userContext)
		{
			XElement position = RadixStore.Find("Ladelisteposition", "ID", positionID);
			if (position == null || (int)RadixStore.Find("Ladeliste", "VklfsID", (string)position.Attribute("VklfsID")).Attribute("Offen") == 0)
			{
				return Ergebnis(false, "Position " + positionID + " nicht offen");
			}
			position.SetAttributeValue("MengeErfasst", (double)position.Attribute("MengeErfasst") + (double)menge);
			RadixStore.Add(new XElement("Ladelistebew", new XAttribute("PositionID", positionID), new XAttribute("Artid", artid), new XAttribute("Snid", snid ?? ""),
				new XAttribute("Stplid", stplid ?? ""), new XAttribute("Menge", menge)));
			return Ergebnis(true, null);
		}

		/// <summary>
		/// The positions whose picked quantity differs from the list's by more than the tolerance.
		/// </summary>
		public ServiceResult CheckLadeListeDifferenzen(string vklfsID, int toleranz, bool toleranzSpecified, int art, bool artSpecified, out VkLadelistePosition[] differenzen)
		{
			differenzen = Positionen(vklfsID).Where(p => Math.Abs(p.VkMengeErfasst - p.VkMenge) > toleranz).ToArray();
			return Ergebnis(true, null);
		}

		/// <summary>
		/// Closes the list; with umbuchungBeiAuslieferung the picked stock leaves its locations.
		/// </summary>
		public ServiceResult AusliefernLadeliste(string vklfsID, bool umbuchungBeiAuslieferung, bool umbuchungBeiAuslieferungSpecified, int art, bool artSpecified, UserContext userContext, out VkLadelistePosition[] differenzen)
		{
			differenzen = null;
			XElement row = RadixStore.Find("Ladeliste", "VklfsID", vklfsID);
			if (row == null || (int)row.Attribute("Offen") == 0)
			{
				return Ergebnis(false, "Ladeliste " + vklfsID + " nicht offen");
			}
			CheckLadeListeDifferenzen(vklfsID, 0, true, art, true, out differenzen);
			row.SetAttributeValue("Offen", 0);
			if (umbuchungBeiAuslieferung)
			{
				var positionen = Positionen(vklfsID).Select(p => p.ID).ToList();
				foreach (XElement bew in RadixStore.Rows("Ladelistebew").Where(b => positionen.Contains((string)b.Attribute("PositionID")) && (string)b.Attribute("Stplid") != ""))
				{
					XElement stellplatz = RadixStore.Find("Stellplatz", "Stplid", (string)bew.Attribute("Stplid"));
					XElement bestand = LagerNS.Lager.BestandZeile((string)bew.Attribute("Artid"), (string)bew.Attribute("Snid"), (string)stellplatz.Attribute("Depotid"), (string)bew.Attribute("Stplid"));
					bestand.SetAttributeValue("Menge", (double)bestand.Attribute("Menge") - (double)bew.Attribute("Menge"));
				}
			}
			return Ergebnis(true, null);
		}

		public ServiceResult SetLieferscheineGewichtKolli(string vklfsID, int kolli, bool kolliSpecified, int paletten, bool palettenSpecified, decimal gewicht, bool gewichtSpecified, int volumen, bool volumenSpecified)
		{
			XElement row = RadixStore.Find("Ladeliste", "VklfsID", vklfsID);
			if (row == null)
			{
				return Ergebnis(false, "Ladeliste " + vklfsID + " nicht gefunden");
			}
			row.SetAttributeValue("Kolli", kolli);
			row.SetAttributeValue("Gewicht", gewicht);
			return Ergebnis(true, null);
		}

		/// <summary>
		/// Records a job that prints as many address labels as the list has packages.
		/// </summary>
		public ServiceResult CreateJobexecparameterForPrintingAdressetiketteFromLadeliste(string dokID, int anzahl, bool anzahlSpecified)
		{
			if (RadixStore.Find("Ladeliste", "DokID", dokID) == null)
			{
				return Ergebnis(false, "Dokument " + dokID + " nicht gefunden");
			}
			RadixStore.Add(new XElement("Druckauftrag", new XAttribute("DokID", dokID), new XAttribute("Anzahl", anzahl)));
			return Ergebnis(true, null);
		}

		private static ServiceResult Ergebnis(bool ok, string meldung)
		{
			return new ServiceResult { ResultOK = ok, Exceptionmessage = ok ? null : meldung };
		}

		private static VkLadeliste LadelisteAus(XElement row, bool mitPositionen)
		{
			return new VkLadeliste
			{
				VklfsID = (string)row.Attribute("VklfsID"),
				Vklfskey = (string)row.Attribute("Vklfskey"),
				DokID = (string)row.Attribute("DokID"),
				DepotID = (string)row.Attribute("DepotID"),
				Datum = (DateTime)row.Attribute("Datum"),
				Kolli = (int)row.Attribute("Kolli"),
				Gewicht = (decimal)row.Attribute("Gewicht"),
				Positionen = mitPositionen ? Positionen((string)row.Attribute("VklfsID")) : null
			};
		}

		/// <summary>
		/// The list's positions; VkMenge is in the sales unit, Menge in the article's unit
		/// (VkMenge times Vkumrechnung when that is set).
		/// </summary>
		private static VkLadelistePosition[] Positionen(string vklfsID)
		{
			return RadixStore.Rows("Ladelisteposition").Where(r => (string)r.Attribute("VklfsID") == vklfsID).Select(r =>
			{
				XElement artikel = RadixStore.Find("Artikel", "Artid", (string)r.Attribute("ArtID"));
				double umrechnung = (double?)r.Attribute("Vkumrechnung") ?? 0;
				double faktor = umrechnung == 0 ? 1 : umrechnung;
				return new VkLadelistePosition
				{
					ID = (string)r.Attribute("ID"),
					Position = (int)r.Attribute("Position"),
					ArtID = (string)artikel.Attribute("Artid"),
					ArtKode = (string)artikel.Attribute("Artkode"),
					ArtBeschreibung = (string)artikel.Attribute("Artbezeichnung"),
					Stplkode = (string)RadixStore.Find("Stellplatz", "Stplid", (string)r.Attribute("Stplid")).Attribute("Stplkode"),
					VkMasseinheit = (string)r.Attribute("VkMasseinheit"),
					VkMenge = (double)r.Attribute("VkMenge"),
					Vkumrechnung = umrechnung,
					Menge = (double)r.Attribute("VkMenge") * faktor,
					MengeErfasst = (double)r.Attribute("MengeErfasst"),
					VkMengeErfasst = (double)r.Attribute("MengeErfasst") / faktor
				};
			}).ToArray();
		}
	}

	public class ServiceResult : ServiceResultBase { }

	public class UserContext : IUserContext
	{
		public string UserID { get; set; }
	}

	public enum VkLadelisteposArt
	{
		KommNor
	}

	public class VkLadeliste
	{
		public string VklfsID { get; set; }
		public string Vklfskey { get; set; }
		public string DokID { get; set; }
		public string DepotID { get; set; }
		public DateTime Datum { get; set; }
		public int Kolli { get; set; }
		public decimal Gewicht { get; set; }
		public VkLadelistePosition[] Positionen { get; set; }
	}

	public class VkLadelistePosition
	{
		public string ID { get; set; }
		public string Vklfsstuid { get; set; }
		public int Position { get; set; }
		public string ArtID { get; set; }
		public string ArtKode { get; set; }
		public string ArtBeschreibung { get; set; }
		public string Stplkode { get; set; }
		public string Depotid_Bew { get; set; }
		public string VkMasseinheit { get; set; }
		public double VkMenge { get; set; }
		public double VkMengeErfasst { get; set; }
		public double Vkumrechnung { get; set; }
		public double Menge { get; set; }
		public double MengeErfasst { get; set; }
	}
}
