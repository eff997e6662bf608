/*
 * Test helpers: a fresh start (no user.config, the stand-in's data reloaded), the settings loaded
 * as fMain loads them, controls found by name, and the answers to the dialogs a job opens.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PocketStandard.Tests
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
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
		private readonly Timer timer = new Timer { Interval = 50 };
		private DateTime letzterSchritt = DateTime.Now;

		public Antworten()
		{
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

		private void Tick(object sender, EventArgs e)
		{
			Form[] offen = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
			Form form = schritte.Count == 0 ? null : offen.LastOrDefault(f => schritte.Peek().Key.IsInstanceOfType(f));
			if (form != null)
			{
				letzterSchritt = DateTime.Now;
				schritte.Dequeue().Value(form);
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
