using SQLite;

namespace ReportingApp.Core.Models
{
	/// <summary>
	/// AgencyOrPerson model for filtering/sorting the reports.
	/// </summary>
	public class AgencyOrPerson
	{
		/// <summary>
		/// Ids are supplied rather than generated, since AutoIncrement is not set.
		/// </summary>
		[PrimaryKey]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name { get; set; }
		/// <summary>
		/// Formats the stored fields for display or logging.
		/// </summary>
		public override string ToString()
		{
			// Shows only Id and Name, the only two properties the class has.
			return string.Format("[AgencyOrPerson: Id={0}, Name={1}]", Id, Name);
		}
	}
}
