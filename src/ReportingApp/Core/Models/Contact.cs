namespace ReportingApp.Core.Models
{
	/// <summary>
	/// Contact model
	/// </summary>
	public class Contact
	{
		/// <summary>
		/// Not a SQLite table; the class carries no SQLite attributes.
		/// </summary>
		public int Id { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// PhoneNumber is an int, so leading zeros and '+' are lost, and numbers above 2147483647
		/// do not fit.
		/// </summary>
		public int PhoneNumber { get; set; }
	}
}
