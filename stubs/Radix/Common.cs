/*
 * Stand-in for the framework's Common helpers. LoadSettings keeps the settings it loads, so the
 * framework's own forms (login, resolution) read the same object as the program.
 */
namespace Pocket.ACS.Radix
{
	using System;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;

	public static class Common
	{
		public static CommonSetting Settings;

		public static T LoadSettings<T>(string name) where T : CommonSetting, new()
		{
			T settings = new T();
			settings.Load(name);
			Settings = settings;
			return settings;
		}

		/// <summary>
		/// Aufloesung is the index of fConfig's list: Default keeps the designed, maximized form,
		/// 480x640 and 240x295 give the form that size.
		/// </summary>
		public static void SetFormSize(Form form)
		{
			if (Settings.Aufloesung <= 0)
			{
				return;
			}
			form.WindowState = FormWindowState.Normal;
			form.Size = Settings.Aufloesung == 1 ? new Size(480, 640) : new Size(240, 295);
		}

		public static double ConvertToMitTrenner(string text, int decimals, string separator)
		{
			double value;
			string invariant = (text ?? "").Trim().Replace(separator, ".");
			return double.TryParse(invariant, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? Math.Round(value, decimals) : 0;
		}

		/// <summary>
		/// Lets only digits, the decimal separator, a minus and control keys into a quantity box.
		/// </summary>
		public static void HandleNumKeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar.ToString() != Settings.Dezimaltrennzeichen)
			{
				e.Handled = true;
			}
		}

		public static string GetErrorFromServiceResult(ServiceResultBase result, string language)
		{
			return string.IsNullOrEmpty(result.Exceptionmessage) ? ACSText.InternerFehler : result.Exceptionmessage;
		}

		public static T ConvertUserContext<T>(IUserContext userContext) where T : IUserContext, new()
		{
			T converted = new T();
			converted.UserID = userContext.UserID;
			return converted;
		}
	}
}
