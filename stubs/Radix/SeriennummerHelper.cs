/*
 * Stand-in for the framework's serial-number scan helper. Its lookup comes with the goods-receipt
 * issue; until then it throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;
	using Pocket.ACS.Radix.LagerNS;

	public class SeriennummerHelper
	{
		public Seriennummer oSeriennummer;

		public SeriennummerHelper(TextBox edSeriennummer, TextBox laInfo, string language)
		{
			throw new NotImplementedException();
		}

		public bool Execute(string artID)
		{
			throw new NotImplementedException();
		}

		public void Clear()
		{
			throw new NotImplementedException();
		}
	}
}
