/*
 * Stand-in for the ERP server's master-data service (Stammdaten). Its member throws
 * NotImplementedException until the barcode issue lands.
 */
namespace Pocket.ACS.Radix.StammdatenNS
{
	using System;

	public class Stammdaten
	{
		public ServiceResult SetArtikelBarcode(string artid, string barcode)
		{
			throw new NotImplementedException();
		}
	}

	public class ServiceResult : ServiceResultBase { }
}
