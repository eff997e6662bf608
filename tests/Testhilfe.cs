/*
 * Test helpers: a fresh start (no user.config, the stand-in's data reloaded), the settings loaded
 * as fMain loads them, fMain after a login, controls found by name, a scan into a box, and the
 * answers to the dialogs a job opens.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;
	using Pocket.ACS.Radix;

	internal static class Testhilfe
	{
		public static void NeuerStart()
		{
			File.Delete(Config.FileName);
			RadixStore.Load(RadixStore.FileName);
		}

		public static void EinstellungenLaden()
		{
			PocketStandardTechnik.Settings = Common.LoadSettings<PocketStandardTechnikSettings>("PocketStandardTechnik");
		}

		/// <summary>
		/// fMain shown after the login, for a user whose configuration is stored; the caller
		/// disposes it.
		/// </summary>
		public static fMain Angemeldet(string benutzer, string passwort)
		{
			Config.WriteConfig("PocketStandardTechnik", "WebService", "http://localhost/Radix");
			fMain menu = new fMain();
			using (new Antworten().Bei<fACSLogin>(f => Anmelden(f, benutzer, passwort)))
			{
				menu.Show();
			}
			return menu;
		}

		/// <summary>
		/// Puts the text into the box and ends it with Enter, raised on the box as a scanner's
		/// keystroke is, so it reaches the handlers the form registered.
		/// </summary>
		public static void Scannen(Form form, string box, string text)
		{
			TextBox feld = Ctl<TextBox>(form, box);
			feld.Text = text;
			typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(feld, new object[] { new KeyPressEventArgs('\r') });
		}

		public static T Ctl<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true).Single();
		}

		public static void Anmelden(Form login, string benutzer, string passwort)
		{
			Ctl<TextBox>(login, "edBenutzer").Text = benutzer;
			Ctl<TextBox>(login, "edPasswort").Text = passwort;
			Ctl<Button>(login, "btAnmelden").PerformClick();
		}
	}

	/// <summary>
	/// Answers the dialogs that a job opens, in the order given: each step waits until a visible
	/// form of its type is open and then acts on it, from a timer of the dialog's message loop.
	/// A dialog left waiting for ten seconds is closed, so a broken job fails instead of hanging.
	/// </summary>
	internal sealed class Antworten : IDisposable
	{
		private readonly Queue<KeyValuePair<Type, Action<Form>>> schritte = new Queue<KeyValuePair<Type, Action<Form>>>();
		private Timer timer;
		private DateTime letzterSchritt = DateTime.Now;

		public Antworten()
		{
			Starten();
		}

		/// <summary>
		/// Mono does not fire a timer again while its Tick runs, so a step that opens a dialog
		/// hands the watch on to a new timer first.
		/// </summary>
		private void Starten()
		{
			timer = new Timer { Interval = 50 };
			timer.Tick += Tick;
			timer.Start();
		}

		public int Offen
		{
			get { return schritte.Count; }
		}

		public Antworten Bei<T>(Action<T> action) where T : Form
		{
			schritte.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
			return this;
		}

		/// <summary>
		/// Answers the next MessageBox (Mono's MessageBoxForm), handing its text on.
		/// </summary>
		public Antworten Meldung(Action<string> lesen, DialogResult antwort)
		{
			Type meldung = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
			schritte.Enqueue(new KeyValuePair<Type, Action<Form>>(meldung, f =>
			{
				lesen((string)meldung.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
				f.DialogResult = antwort;
			}));
			return this;
		}

		private void Tick(object sender, EventArgs e)
		{
			Form[] offen = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
			Form form = schritte.Count == 0 ? null : offen.LastOrDefault(f => schritte.Peek().Key.IsInstanceOfType(f));
			if (form != null)
			{
				letzterSchritt = DateTime.Now;
				Action<Form> schritt = schritte.Dequeue().Value;
				Timer laufend = timer;
				laufend.Stop();
				Starten();
				schritt(form);
				laufend.Dispose();
			}
			else if ((DateTime.Now - letzterSchritt).TotalSeconds > 10 && offen.Length > 0)
			{
				letzterSchritt = DateTime.Now;
				offen.Last().Close();
			}
		}

		public void Dispose()
		{
			timer.Dispose();
		}
	}
}
