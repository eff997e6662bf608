/*
 * Stand-in for the framework's article-info form. Its screen comes with the article-info issue;
 * until then opening it throws NotImplementedException.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Windows.Forms;

	public class fACSArtikelinfo : Form
	{
		protected string sprID;
		protected bool wareneingangsstellplatzBeruecksichtigen;

		public fACSArtikelinfo(string artikelkode)
		{
			throw new NotImplementedException();
		}
	}
}
