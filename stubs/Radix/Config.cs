/*
 * Stand-in for the framework's Config: a plain settings file, user.config, in the program folder.
 * Each value is kept under a section and a key; ReadConfig gives the default for a missing one.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;

	public static class Config
	{
		public static string FileName
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "user.config"); }
		}

		public static string ReadConfig(string section, string key, string defaultValue)
		{
			XElement entry = Find(Load(), section, key);
			return entry == null ? defaultValue : (string)entry.Attribute("value");
		}

		public static void WriteConfig(string section, string key, string value)
		{
			XDocument doc = Load();
			XElement entry = Find(doc, section, key);
			if (entry == null)
			{
				XElement sectionElement = doc.Root.Element(section);
				if (sectionElement == null)
				{
					sectionElement = new XElement(section);
					doc.Root.Add(sectionElement);
				}
				entry = new XElement("add", new XAttribute("key", key));
				sectionElement.Add(entry);
			}
			entry.SetAttributeValue("value", value);
			doc.Save(FileName);
		}

		private static XDocument Load()
		{
			return File.Exists(FileName) ? XDocument.Load(FileName) : new XDocument(new XElement("configuration"));
		}

		private static XElement Find(XDocument doc, string section, string key)
		{
			XElement sectionElement = doc.Root.Element(section);
			return sectionElement == null ? null : sectionElement.Elements("add").FirstOrDefault(e => (string)e.Attribute("key") == key);
		}
	}
}
