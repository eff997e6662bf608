/*
 * Stand-in for the ERP server's inventory service (Inventur). Its members throw
 * NotImplementedException until the inventory issue lands.
 */
namespace Pocket.ACS.Radix.InventurNS
{
	using System;
	using Pocket.ACS.Radix.LagerNS;

	public class Inventur
	{
		public ServiceResult GetLagerinventarkodes(string depotid, ref IvLagerinventar[] lagerinventare)
		{
			throw new NotImplementedException();
		}

		public IvLagerinventar GetLagerinventarFromScan(string kode)
		{
			throw new NotImplementedException();
		}

		public ServiceResult CreateLagerinventarbewegungWithUserContext(string lagerinvid, DateTime datum, bool withPosnr, string artid, string charge, string seriennummer, string stplid, decimal menge, bool doCommit, UserContext userContext)
		{
			throw new NotImplementedException();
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
