/*
 * Stand-in for the framework's order-suggestion form. Its screen comes with the more-functions
 * issue; until then opening it throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;

	public class fACSBestellvorschlag : Form
	{
		protected string sprID;

		public fACSBestellvorschlag()
		{
			throw new NotImplementedException();
		}
	}
}
