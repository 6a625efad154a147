namespace ReportingApp.Core.Models
{
	/// <summary>
	/// Geo Position Coordinates
	/// </summary>
	public class Position
	{
		/// <summary>
		/// Holds plain coordinates without nullability. Report stores its positions as nullable
		/// doubles instead.
		/// </summary>
		public double latitude { get; set; }
		public double longitude { get; set; }
	}
}
