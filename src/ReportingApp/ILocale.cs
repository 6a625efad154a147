using Xamarin.Forms;

namespace ReportingApp
{
	/// <summary>
	/// Interface for reading and setting the locale of the device.
	/// </summary>
    public interface ILocale
    {
		/// <summary>
		/// Gets the current full locale.
		/// </summary>
		/// <returns>Current locale.</returns>
		string GetCurrent();

		/// <summary>
		/// Overides the locale
		/// </summary>
		/// <param name="lang">Lang</param>
		void OverideLocale(string lang);

		/// <summary>
		/// Sets the locale.
		/// </summary>
		void SetLocale();
    }
}
