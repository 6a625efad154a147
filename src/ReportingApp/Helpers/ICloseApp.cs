namespace ReportingApp.Helpers
{
	/// <summary>
	/// Interface for double clicking of close button from the specific
	/// ViewModel of the pages with back key. 
	/// </summary>
	public interface ICloseApp
    {
		/// <summary>
		/// Closes the application.
		/// </summary>
		void CloseApplication();
    }
}
