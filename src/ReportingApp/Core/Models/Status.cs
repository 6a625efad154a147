using SQLite;

namespace ReportingApp.Core.Models
{
	/// <summary>
	/// Status model.
	/// </summary>
	public class Status
	{
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>

		[PrimaryKey]
		public int Id { get; set; }
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>The name.</value>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is default.
		/// </summary>
		/// <value><c>true</c> if is default; otherwise, <c>false</c>.</value>
		public bool IsDefault { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="Status"/> is the initial
		/// status case of a case for Reported Cases.
		/// </summary>
		/// <value><c>true</c> if this instance is initial status; otherwise, <c>false</c>.</value>
		public bool IsInitialStatus {get;set;}

		/// <summary>
		/// Status rows use a plain primary key without AutoIncrement, so their ids are supplied by
		/// whoever fills the table.
		/// </summary>
		public override string ToString()
		{
			// Formats all four stored fields for display or logging.
			return string.Format("[Status: Id={0}, Name={1}, IsDefault={2}, IsInitialStatus={3}]", Id, Name, IsDefault, IsInitialStatus);
		}
	}
}
