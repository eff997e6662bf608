/*
 * Stand-in for the framework's article depot data form. Its screen comes with the more-functions
 * issue; until then opening it throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;

	public class fACSArtikeldepotdaten : Form
	{
		public fACSArtikeldepotdaten()
		{
			throw new NotImplementedException();
		}
	}
}
