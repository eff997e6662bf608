/*
 * Stand-in for the ERP server's sales service (Verkauf): loading lists for picking and delivery.
 * Its members throw NotImplementedException until the picking issue lands.
 */
namespace Pocket.ACS.Radix.VerkaufNS
{
	using System;

	public class Verkauf
	{
		public ServiceResult GetLadelisteByID(string vklfsID, string vklfskey, string language, int art, bool artSpecified, bool mitPositionen, bool mitPositionenSpecified, ref VkLadeliste ladeliste)
		{
			throw new NotImplementedException();
		}

		public ServiceResult GetOffeneLadelisten(ref VkLadeliste[] ladelisten)
		{
			throw new NotImplementedException();
		}

		public ServiceResult SetLadelistebewMengeStellplatzSeriennummer(string positionID, string vklfsstuid, string stplid, string artid, string snid, decimal menge, bool mengeSpecified, int anzahl, bool anzahlSpecified, string charge, UserContext userContext)
		{
			throw new NotImplementedException();
		}

		public ServiceResult CheckLadeListeDifferenzen(string vklfsID, int toleranz, bool toleranzSpecified, int art, bool artSpecified, out VkLadelistePosition[] differenzen)
		{
			throw new NotImplementedException();
		}

		public ServiceResult AusliefernLadeliste(string vklfsID, bool umbuchungBeiAuslieferung, bool umbuchungBeiAuslieferungSpecified, int art, bool artSpecified, UserContext userContext, out VkLadelistePosition[] differenzen)
		{
			throw new NotImplementedException();
		}

		public ServiceResult SetLieferscheineGewichtKolli(string vklfsID, int kolli, bool kolliSpecified, int paletten, bool palettenSpecified, decimal gewicht, bool gewichtSpecified, int volumen, bool volumenSpecified)
		{
			throw new NotImplementedException();
		}

		public ServiceResult CreateJobexecparameterForPrintingAdressetiketteFromLadeliste(string dokID, int anzahl, bool anzahlSpecified)
		{
			throw new NotImplementedException();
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
