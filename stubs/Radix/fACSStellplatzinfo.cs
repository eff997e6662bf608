/*
 * Stand-in for the framework's storage-location info form. Its screen comes with the
 * storage-location-info issue; until then opening it throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;

	public class fACSStellplatzinfo : Form
	{
		protected string sprID;

		public fACSStellplatzinfo()
		{
			throw new NotImplementedException();
		}
	}
}
