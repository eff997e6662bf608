/*
 * Stand-in for the ERP server's inventory service (Inventur), working on RadixStore: open
 * inventories with their depot and date range, and the counts recorded for them.
 */
namespace Pocket.ACS.Radix.InventurNS
{
	using System;
	using System.Linq;
	using System.Xml.Linq;
	using Pocket.ACS.Radix.LagerNS;

	public class Inventur
	{
		/// <summary>
		/// The open inventories, of the depot when one is given.
		/// </summary>
		public ServiceResult GetLagerinventarkodes(string depotid, ref IvLagerinventar[] lagerinventare)
		{
			lagerinventare = RadixStore.Rows("Lagerinventar").Where(r => string.IsNullOrEmpty(depotid) || (string)r.Attribute("Depotid") == depotid).Select(LagerinventarAus).ToArray();
			return new ServiceResult { ResultOK = true };
		}

		/// <summary>
		/// The inventory with this code; an unknown code gives one that only carries Error.
		/// </summary>
		public IvLagerinventar GetLagerinventarFromScan(string kode)
		{
			XElement row = RadixStore.Find("Lagerinventar", "Lagerinvkode", kode);
			return row == null ? new IvLagerinventar { Error = "Inventar " + kode + " nicht gefunden" } : LagerinventarAus(row);
		}

		/// <summary>
		/// Records the counted quantity of article, serial and location on that date, which must
		/// lie in the inventory's date range.
		/// </summary>
		public ServiceResult CreateLagerinventarbewegungWithUserContext(string lagerinvid, DateTime datum, bool withPosnr, string artid, string charge, string seriennummer, string stplid, decimal menge, bool doCommit, UserContext userContext)
		{
			XElement row = RadixStore.Find("Lagerinventar", "Lagerinvid", lagerinvid);
			if (row == null || datum.Date < (DateTime)row.Attribute("Lagerinvdatumvon") || datum.Date > (DateTime)row.Attribute("Lagerinvdatumbis"))
			{
				return new ServiceResult { ResultOK = false, Exceptionmessage = "Inventar " + lagerinvid + " am " + datum.ToShortDateString() + " nicht offen" };
			}
			RadixStore.Add(new XElement("Lagerinventarbewegung", new XAttribute("Lagerinvid", lagerinvid), new XAttribute("Datum", datum.Date), new XAttribute("Artid", artid),
				new XAttribute("Seriennummer", seriennummer), new XAttribute("Stplid", stplid), new XAttribute("Menge", menge), new XAttribute("UserID", userContext.UserID)));
			return new ServiceResult { ResultOK = true };
		}

		private static IvLagerinventar LagerinventarAus(XElement row)
		{
			return new IvLagerinventar
			{
				Lagerinvid = (string)row.Attribute("Lagerinvid"),
				Lagerinvkode = (string)row.Attribute("Lagerinvkode"),
				Lagerinvdatumvon = (DateTime)row.Attribute("Lagerinvdatumvon"),
				Lagerinvdatumbis = (DateTime)row.Attribute("Lagerinvdatumbis"),
				Depot = Lager.DepotAus(RadixStore.Find("Depot", "Depotid", (string)row.Attribute("Depotid")))
			};
		}
	}

	public class ServiceResult : ServiceResultBase { }

	public class UserContext : IUserContext
	{
		public string UserID { get; set; }
	}

	public class IvLagerinventar
	{
		public string Lagerinvid { get; set; }
		public string Lagerinvkode { get; set; }
		public DateTime Lagerinvdatumvon { get; set; }
		public DateTime Lagerinvdatumbis { get; set; }
		public Depot Depot { get; set; }
		public string Error { get; set; }
	}
}
