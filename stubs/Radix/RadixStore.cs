/*
 * Stand-in for the ERP server's database: one in-memory store, loaded on first use from
 * RadixDaten.xml in the program folder. The stand-in services read and change it; what they
 * answer are new objects, so a caller's changes to an answer do not reach the store.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;

	public static class RadixStore
	{
		private static XDocument daten;

		public static string FileName
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadixDaten.xml"); }
		}

		/// <summary>
		/// Loads the store afresh from the file, dropping every change made since.
		/// </summary>
		public static void Load(string fileName)
		{
			daten = XDocument.Load(fileName);
		}

		internal static IEnumerable<XElement> Rows(string table)
		{
			if (daten == null)
			{
				Load(FileName);
			}
			return daten.Root.Elements(table);
		}

		internal static XElement Find(string table, string column, string value)
		{
			return value == null ? null : Rows(table).FirstOrDefault(row => string.Equals((string)row.Attribute(column), value, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The ID that a configuration key holds for a table (Depot, Stellplatz, Lagerschablone).
		/// </summary>
		internal static string Konfiguration(string key, string table)
		{
			XElement row = Find("Konfiguration", "Key", key);
			return row == null ? null : (string)row.Attribute(table);
		}

		internal static void Add(XElement row)
		{
			Rows(row.Name.LocalName);
			daten.Root.Add(row);
		}
	}
}
