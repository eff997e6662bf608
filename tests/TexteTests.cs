/*
 * The language rule of PocketStandardTechnikText and ACSText: every text in each language, and
 * the exact codes "DE" and "IT" with English for any other.
 */
namespace PocketStandard.Tests
{
	using System.Linq;
	using System.Reflection;
	using Pocket.ACS.Radix;
	using Xunit;

	public class TexteTests
	{
		private static FieldInfo[] Texte()
		{
			return typeof(PocketStandardTechnikText).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
				.Where(f => f.FieldType == typeof(string)).ToArray();
		}

		[Theory]
		[InlineData("DE", "Kommissionierung", "Menü")]
		[InlineData("IT", "Commissioni", "Menù")]
		[InlineData("de", "Consignment", "Menu")]
		public void Sprache_FuelltJedenText(string sprache, string kommissionierung, string menu)
		{
			foreach (FieldInfo text in Texte())
			{
				text.SetValue(null, null);
			}

			new PocketStandardTechnikText().Initializiation(sprache);

			Assert.Empty(Texte().Where(f => f.GetValue(null) == null).Select(f => f.Name));
			Assert.Equal(kommissionierung, PocketStandardTechnikText.Kommissionierung);
			Assert.Equal(menu, ACSText.Menu);
		}
	}
}
